using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.UpDownload
{
	/// <summary>
	/// Enumeration with the possible responses to a dialog
	/// </summary>
    [DataContract]
	public enum DialogResponse
	{
		/// <summary>
		/// Indicates the end user selects an "Abort" type option
		/// </summary>
        [EnumMember]
		Abort,
		/// <summary>
		/// Indicates the end user selects an "Retry" type option
		/// </summary>
        [EnumMember]
		Retry,
		/// <summary>
		/// Indicates the end user selects an "Ignore" type option
		/// </summary>
        [EnumMember]
		Ignore,
		/// <summary>
		/// Indicates the end user selects an "Yes" type option
		/// </summary>
        [EnumMember]
		Yes,
		/// <summary>
		/// Indicates the end user selects an "No" type option
		/// </summary>
        [EnumMember]
		No,
	}
}
