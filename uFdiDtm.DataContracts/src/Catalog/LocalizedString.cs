using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace uFdiDtm.DataContracts.Catalog
{
   /// <summary>
   /// A text in one language; lang is null for the language-neutral text.
   /// </summary>
   [DataContract]
   [XmlTypeAttribute(Namespace = "http://fdi-cooperation.com/2010/package")]
   public class LocalizedString
   {
      [DataMember]
      [XmlAttributeAttribute]
      public string lang { get; set; }

      [DataMember]
      [XmlTextAttribute]
      public string Value { get; set; }
   }
}
