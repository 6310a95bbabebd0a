using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace uFdiDtm.DataContracts
{
	/// <summary>
	/// String helpers of the data contracts.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// Cuts a text to at most 256 characters; null stays null.
		/// </summary>
		public static string ToString256(this string text)
		{
			return text != null && text.Length > 256 ? text.Substring(0, 256) : text;
		}

		/// <summary>
		/// The wire name of an enum value: its EnumMember or XmlEnum name, else its own name.
		/// </summary>
		public static string ToEnumString(this Enum value)
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			string enumMember = field?.GetCustomAttribute<EnumMemberAttribute>()?.Value;
			return enumMember ?? field?.GetCustomAttribute<XmlEnumAttribute>()?.Name ?? value.ToString();
		}
	}
}
