using uFdiDtm.DataContracts.Communication;
using uFDI.Infrastructure.Datatypes;

namespace uFdiDtm.DataContracts
{
	/// <summary>
	/// Specifies the signature and type of an event handler that will be used to handle percentage based ProgressChanged events related to an asynchronous operation.
	/// </summary>
	/// <typeparam name="T">The Type of class the data used in ProgressInfo class that will be passed to the delegate</typeparam>
	/// <param name="progressInfo">A ProgressInfo containing information about the current status of an asynchronous operation.</param>
	/// <param name="asyncState">Information set by the user at the invocation of the asynchronous operation.</param>
	public delegate void ProgressCallback<T>(ProgressInfo<T> progressInfo, object asyncState);
	/// <summary>
	/// Specifies the signature and type of an event handler that will be used to handle percentage based ProgressChanged events related to an asynchronous operation.
	/// </summary>
	/// <param name="progressInfo">ProgressInfo containing information about the current state of an asynchronous operation.</param>
	public delegate void ProgressCallback(ProgressInfo progressInfo);
}
