using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace uFdiDtm.DataContracts.Catalog
{
	/// <summary>
	/// Specifies the type of UIP style
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[XmlType(Namespace = "http://fdi-cooperation.com/2010/package", TypeName = "UipStyleT")]
    [DataContract]
	public enum UipStyle 
	{
		[EnumMember(Value = "WINDOW")]
		[XmlEnum("WINDOW")]
		Window,
		[EnumMember(Value = "DIALOG")]
		[XmlEnum("DIALOG")]
		Dialog
	}
}
