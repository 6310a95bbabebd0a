using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.Presentation
{
    /// <summary>
    /// The UI services of one device instance.
    /// </summary>
    public interface IDeviceInstanceUiManager
    {
        IUipManager UipManager { get; }

        /// <summary>
        /// Raised by the host while an action it runs asks the user something: BuiltinArgs.Request is
        /// the XML of a UidLayoutInformation whose item is the ActionRequestT.
        /// </summary>
        event HandleActionRequest ActionRequest;

        /// <summary>
        /// The UI's answer to the request: response.Uid is the XML of a UidLayoutInformation whose item
        /// is the ActionResponseT; an answer the user aborted has no Uid and a BuiltInDialogAbortedError.
        /// </summary>
        void SendActionResponse(BuiltinArgs request, ActionResponseInfo response);
    }
}
