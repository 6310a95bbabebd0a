using System.Collections.Generic;

namespace uFdiDtm.DataContracts.Catalog
{
   using System.Xml.Serialization;
   using System.CodeDom.Compiler;
   using System.ComponentModel;
   using System.Diagnostics;

   /// <summary>
   /// Represent all supported UIPs for device
   /// </summary>
   [System.Serializable]
   [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
   [DebuggerStepThroughAttribute()]
   [DesignerCategoryAttribute("code")]
   [XmlTypeAttribute(Namespace = "http://fdi-cooperation.com/2010/package")]
   [XmlRootAttribute("UipCatalog", Namespace = "http://fdi-cooperation.com/2010/package", IsNullable = false)]
   public class Uip
   {
      /// <summary>
      /// Gets or sets the UIP id.
      /// </summary>
      /// <value>The UIP id.</value>
      [XmlElementAttribute(Namespace = "")]
      public string UipId
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the name.
      /// </summary>
      /// <value>The name.</value>
      [XmlElementAttribute(Namespace = "")]
      public string Name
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
      /// Gets or sets the FDI version supported.
      /// </summary>
      /// <value>The FDI version supported.</value>
      [XmlElementAttribute(Namespace = "")]
      public string FdiVersionSupported
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the additional.
      /// </summary>
      /// <value>The additional.</value>
      [XmlElementAttribute(Namespace = "")]
      public string Additional
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the UIP style.
      /// </summary>
      /// <value>The UIP style.</value>
      [XmlElementAttribute(Namespace = "")]
      public UipStyle UipStyle
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the UIP variants.
      /// </summary>
      /// <value>The UIP variants.</value>
      [XmlArrayAttribute(ElementName = "ListOfUipVariants", Namespace = "", IsNullable = false)]
      [XmlArrayItemAttribute(ElementName = "UipVariant", Namespace = "")]
      public List<UipVariant> UIPVariants
      {
         get;
         set;
      }
   }
}
