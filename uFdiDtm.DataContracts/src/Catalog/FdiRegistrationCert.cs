namespace uFdiDtm.DataContracts.Catalog
{
   using System.CodeDom.Compiler;
   using System.ComponentModel;
   using System.Diagnostics;
   using System.Xml.Serialization;
   using System.Collections.Generic;
   using System.Diagnostics.CodeAnalysis;

   /// <summary>
   /// Class for FDI Registration Certificate, generated from XSD.
   /// </summary>
   [System.Serializable]
   [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
   [DebuggerStepThroughAttribute()]
   [DesignerCategoryAttribute("code")]
   [XmlTypeAttribute(Namespace = "http://fdi-cooperation.com/2010/package")]
   [XmlRootAttribute("FdiRegistrationCert", Namespace = "http://fdi-cooperation.com/2010/package", IsNullable = false)]
   public class FdiRegistrationCert
   {
      /// <summary>
      /// Gets or sets the package id.
      /// </summary>
      /// <value>The package id.</value>
      [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string PackageId { get; set; }

      /// <summary>
      /// Gets or sets the version.
      /// </summary>
      /// <value>The version.</value>
      [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string Version { get; set; }
      
      /// <summary>
      /// Gets or sets the reg device types.
      /// </summary>
      /// <value>The reg device types.</value>
      [XmlArrayAttribute(ElementName = "ListOfRegDeviceTypes", Namespace = "")]
      [XmlArrayItemAttribute(ElementName = "RegDeviceType", Namespace = "")]
      public List<RegDeviceType> RegDeviceTypes
      {
         get;
         set;
      }
   }    
}
