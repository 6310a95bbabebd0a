namespace uFdiDtm.DataContracts.Communication
{
	/// <summary>
	/// List of valid variable data types defined by IEC61804-3
	/// </summary>
	public enum EddVariableType
	{
		/// <summary>
		/// Boolean type
		/// </summary>
		BOOLEAN = 1,

		/// <summary>
		/// Double type
		/// </summary>
		DOUBLE = 2,

		/// <summary>
		/// Float type
		/// </summary>
		FLOAT = 3,

		/// <summary>
		/// Integer type
		/// </summary>
		INTEGER = 4,

		/// <summary>
		/// Unsigned integer type
		/// </summary>
		UNSIGNED_INTEGER = 5,

		/// <summary>
		/// Date type
		/// </summary>
		DATE = 6,

		/// <summary>
		/// Date and time type
		/// </summary>
		DATE_AND_TIME = 7,

		/// <summary>
		/// Duration type
		/// </summary>
		DURATION = 8,

		/// <summary>
		/// Time type
		/// </summary>
		TIME = 9,

		/// <summary>
		/// Time value type
		/// </summary>
		TIME_VALUE = 10,

		/// <summary>
		/// Bit enumerated type
		/// </summary>
		BIT_ENUMERATED = 11,

		/// <summary>
		/// Enumerated type
		/// </summary>
		ENUMERATED = 12,

		/// <summary>
		/// Ascii type
		/// </summary>
		ASCII = 13,

		/// <summary>
		/// Bit string type
		/// </summary>
		BITSTRING = 14,

		/// <summary>
		/// Euc type
		/// </summary>
		EUC = 15,

		/// <summary>
		/// Octet type
		/// </summary>
		OCTET = 16,

		/// <summary>
		/// Packed ascii type
		/// </summary>
		PACKED_ASCII = 17,

		/// <summary>
		/// Password type
		/// </summary>
		PASSWORD = 18,

		/// <summary>
		/// Visible string
		/// </summary>
		VISIBLE = 19
	}
}
