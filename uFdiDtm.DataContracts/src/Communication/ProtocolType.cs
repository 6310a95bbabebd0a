using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
	/// <summary>
	/// Used within the AdapterDTMInformation. It indicates the type of the field protocol of the decice supported by the adapter.
	/// </summary>
	[DataContract]
	public enum ProtocolType
	{
		/// <summary>
		/// Could not determine the field protocol of the adapter.
		/// </summary>
		[EnumMember]
		Others,

		/// <summary>
		/// The field protocol of the adapter is HART
		/// </summary>
		[EnumMember]
		HART,

		/// <summary>
		/// The field protocol of the adapter is Fieldbus
		/// </summary>
		[EnumMember]
		FFH1,

		/// <summary>
		/// The field protocol of the adapter is PROFIBUS.
		/// </summary>
		[EnumMember]
		PROFIBUS,

		/// <summary>
		/// The field protocol of the adapter is PROFINET
		/// </summary>
		[EnumMember]
		PROFINET,

		/// <summary>
		/// The field protocol of the adapter is Others (generic).
		/// <remarks>Reserved for future extensions</remarks>
		/// </summary>
		[EnumMember]
		Generic,

		/// <summary>
		/// The field protocol of the adapter is ISA-100
		/// <remarks>Reserved for future extensions</remarks>
		/// </summary>
		[EnumMember]
		ISA100
	}
}
