using System.Collections.Generic;
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Catalog
{
   using System.CodeDom.Compiler;
   using System.Diagnostics;
   using System.ComponentModel;
   using System.Xml.Serialization;

   /// <summary>
   /// Communication interface of the device - generated from XSD
   /// </summary>
   [System.Serializable]
   [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
   [DebuggerStepThroughAttribute()]
   [DesignerCategoryAttribute("code")]
   [XmlTypeAttribute(TypeName = "Interface", Namespace = "http://fdi-cooperation.com/2010/package")]
   [DataContract]
   public class CommunicationInterface
   {
      /// <summary>
      /// Gets or sets the communication profiles.
      /// </summary>
      /// <value>The communication profiles.</value>
      [XmlArrayAttribute(ElementName = "ListOfCommunicationProfiles", Namespace = "")]
      [XmlArrayItemAttribute(ElementName = "CommunicationProfile", Namespace = "")]
      [DataMember(IsRequired = true)]
      public List<string> CommunicationProfiles
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the version.
      /// </summary>
      /// <value>The version.</value>
      [DataMember(IsRequired = true)]
      [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string Version
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the manufacturer.
      /// </summary>
      /// <value>The manufacturer.</value>
      [DataMember(IsRequired = true)]
      [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string Manufacturer
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the device model.
      /// </summary>
      /// <value>The device model.</value>
      [DataMember(IsRequired = true)]
      [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string DeviceModel
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the communication role.
      /// </summary>
      /// <value>The communication role.</value>
      [DataMember(IsRequired = true)]
      [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public CommunicationRole CommunicationRole
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the supporting communication profile document.
      /// </summary>
      /// <value>The support file.</value>
      [DataMember(IsRequired = true)]
      [XmlArrayAttribute(ElementName = "ListOfCommunicationProfileSupportFiles", Namespace = "")]
      [XmlArrayItemAttribute(ElementName = "CommunicationProfileSupportFile", Namespace = "")]
      public List<string> CommunicationProfileSupportFiles { get; set; }


      /// <summary>
      /// Returns information about CommunicationInterface.
      /// </summary>
      /// <returns>A string that represents the current object.</returns>
      public override string ToString()
      {
         return this.DeviceModel;
      }
   }
}
