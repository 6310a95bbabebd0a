using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts
{
	/// <summary>
	/// Progress of an asynchronous operation together with the data it has produced so far.
	/// </summary>
	/// <typeparam name="T">The type of the data.</typeparam>
	[DataContract]
	public class ProgressInfo<T> : uFDI.Infrastructure.Datatypes.ProgressInfo
	{
		[DataMember(IsRequired = false)]
		public T Data { get; set; }
	}
}
