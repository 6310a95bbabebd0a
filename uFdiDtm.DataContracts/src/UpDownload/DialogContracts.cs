using System;

namespace uFdiDtm.DataContracts.UpDownload
{
	/// <summary>
	/// Used to be informed via callback about the occurrence of a dialog request (occurred in the server DTM).
	/// </summary>
	/// <param name="transactionId">The id of the transaction relative to the dialog generation</param> 
	/// <param name="dialogRequest">the dialog parameters</param> 
	public delegate void HandleUpDownloadDialogRequest(Guid transactionId, DialogRequest dialogRequest);

}
