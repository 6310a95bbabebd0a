using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
	/// <summary>
	/// Info of all data types defined in the IEC61804-3 
	/// </summary>
	[DataContract]
	public struct EddDataTypeInfo
	{
		/// <summary>
		/// Data type element
		/// </summary>
		[DataMember(IsRequired = true)]
		public EddVariableType EddDataType;

		/// <summary>
		/// Size of the data type element
		/// </summary>
		[DataMember(IsRequired = true)]
		public int Size;
	}
}
