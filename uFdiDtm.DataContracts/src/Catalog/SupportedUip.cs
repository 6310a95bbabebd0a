using System.Xml.Serialization;

namespace uFdiDtm.DataContracts.Catalog
{
   /// <summary>
   /// Entity class generated from the XSD - SupportedUip.
   /// </summary>
   [XmlTypeAttribute(Namespace = "http://fdi-cooperation.com/2010/package")]
   public class SupportedUip
   {
   }
}
