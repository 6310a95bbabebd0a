namespace uFdiDtm.DataContracts.Catalog
{
   using System.CodeDom.Compiler;
   using System.ComponentModel;
   using System.Diagnostics;
   using System.Xml.Serialization;
   using System.Collections.Generic;

   /// <summary>
   /// RegDeviceType, generated from XSD.
   /// </summary>
   [System.Serializable]
   [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
   [DebuggerStepThroughAttribute()]
   [DesignerCategoryAttribute("code")]
   [XmlTypeAttribute(Namespace = "http://fdi-cooperation.com/2010/package")]
   public class RegDeviceType
   {
      /// <summary>
      /// Gets or sets the manufacturer.
      /// </summary>
      /// <value>The manufacturer.</value>
      [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string Manufacturer { get; set; }

      /// <summary>
      /// Gets or sets the device model.
      /// </summary>
      /// <value>The device model.</value>
      [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string DeviceModel { get; set; }

      /// <summary>
      /// Gets or sets the list of registrations.
      /// </summary>
      /// <value>The registrations.</value>
      [XmlArrayAttribute(ElementName = "ListOfRegistrations", Namespace = "")]
      [XmlArrayItemAttribute(ElementName = "Registration", Namespace = "")]
      public List<Registration> Registrations { get; set; }
   }    
}
