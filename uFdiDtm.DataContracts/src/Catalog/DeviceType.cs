using System.Collections.Generic;

namespace uFdiDtm.DataContracts.Catalog
{
   using System.CodeDom.Compiler;
   using System.ComponentModel;
   using System.Diagnostics;
   using System.Xml.Serialization;

   /// <summary>
   /// Entity class generated from the XSD - Device Type.   
   /// </summary>
   [System.Serializable]
   [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
   [DebuggerStepThroughAttribute()]
   [DesignerCategoryAttribute("code")]
   [XmlTypeAttribute(Namespace = "http://fdi-cooperation.com/2010/package")]
   public class DeviceType
   {
      /// <summary>
      /// Gets or sets the name.
      /// </summary>
      /// <value>The name.</value>
      [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      [XmlArrayItemAttribute("value", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
      public List<LocalizedString> Name { get; set; }

      /// <summary>
      /// Gets or sets the classification id.
      /// </summary>
      /// <value>The classification id.</value>
      [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public ClassificationId ClassificationId { get; set; }

      /// <summary>
      /// Gets or sets the interfaces.
      /// </summary>
      /// <value>The interfaces.</value>
      [XmlArrayAttribute(ElementName = "ListOfInterfaces", Namespace = "", IsNullable = false)]
      [XmlArrayItemAttribute("Interface", Namespace = "", IsNullable = false)]
      public List<CommunicationInterface> Interfaces { get; set; }

      /// <summary>
      /// Gets or sets the edd.
      /// </summary>
      /// <value>The edd.</value>
      [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string Edd { get; set; }
      
      /// <summary>
      /// Gets or sets the supported device revisions.
      /// </summary>
      /// <value>The supported device revisions.</value>
      [XmlArrayAttribute(ElementName = "ListOfSupportedDeviceRevisions", Namespace = "", IsNullable = true)]
      [XmlArrayItemAttribute(ElementName = "DeviceRevision", Namespace = "", IsNullable = false)]
      public List<string> SupportedDeviceRevisions { get; set; }
      
      /// <summary>
      /// Gets or sets the images.
      /// </summary>
      /// <value>The list of images.</value>
      [XmlArrayAttribute(ElementName = "ListOfImages", Namespace = "", IsNullable = true)]
      [XmlArrayItemAttribute(ElementName = "Image", Namespace = "", IsNullable = false)]
      public List<string> Images { get; set; }

      /// <summary>
      /// Gets or sets the documents.
      /// </summary>
      /// <value>The documents.</value>
      [XmlArrayAttribute(ElementName = "ListOfDocuments", Namespace = "", IsNullable = true)]
      [XmlArrayItemAttribute(ElementName = "Document", Namespace = "", IsNullable = false)]
      public List<string> Documents { get; set; }

      /// <summary>
      /// Gets or sets the supported uip.
      /// </summary>
      /// <value>The supported uip.</value>
      [XmlArrayAttribute(ElementName = "ListOfSupportedUips", Namespace = "", IsNullable = true)]
      [XmlArrayItemAttribute(ElementName = "SupportedUip", Namespace = "", IsNullable = false)]
      public List<SupportedUip> SupportedUips { get; set; }
   }
}
