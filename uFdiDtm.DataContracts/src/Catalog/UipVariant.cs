using System.Collections.Generic;

namespace uFdiDtm.DataContracts.Catalog
{
   using System.CodeDom.Compiler;
   using System.ComponentModel;
   using System.Diagnostics;
   using System.Xml.Serialization;

   /// <summary>
   /// Rendered Uips for W and M Platform Type
   /// </summary>
   [System.Serializable]
   [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
   [DebuggerStepThroughAttribute()]
   [DesignerCategoryAttribute("code")]
   [XmlTypeAttribute(Namespace = "http://fdi-cooperation.com/2010/package")]
   public class UipVariant
   {
      /// <summary>
      /// Gets or sets the variant.
      /// </summary>
      /// <value>The variant.</value>
      [XmlElementAttribute(Namespace = "", DataType = "ID")]
      public string Variant
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the version.
      /// </summary>
      /// <value>The version.</value> 
      [XmlElementAttribute(Namespace = "")]
      public string Version
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the platform id.
      /// </summary>
      /// <value>The platform id.</value>
      [XmlElementAttribute(Namespace = "")]
      public Platform PlatformId
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the runtime id.
      /// </summary>
      /// <value>The runtime id.</value>
      [XmlElementAttribute(Namespace = "")]
      public string RuntimeId
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the cpu information
      /// </summary>
      [XmlElementAttribute(Namespace = "")]
      public string CpuInformation
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the name of the start element.
      /// </summary>
      /// <value>The name of the start element.</value>
      [XmlElementAttribute(Namespace = "")]
      public string StartElementName
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the documents.
      /// </summary>
      /// <value>The documents.</value>
      [XmlArrayAttribute(ElementName = "ListOfDocuments", Namespace = "", IsNullable = true)]
      [XmlArrayItemAttribute(ElementName = "Document", Namespace = "", DataType = "ID", IsNullable = false)]
      public List<string> Documents
      {
         get;
         set;
      }
   }
}
