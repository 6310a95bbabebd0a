using System;
using System.IO;
using System.Xml.Serialization;
using Fdi.Ui.Common;
using Fdi.Ui.Presentation;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel.PendingAction
{
    /// <summary>
    /// View model of an action (EDD method) that is running; its input requests answer through it.
    /// It shows one request of the action: Help is the request's message, InputRequest the input it
    /// asks for; OK sends the answer, Abort a BuiltInDialogAbortedError.
    /// </summary>
    internal class PendingActionViewModel : ViewModelBase, IPendingActionViewModel
    {
        private static readonly XmlSerializer UidSerializer = new XmlSerializer(typeof(UidLayoutInformation));
        private readonly ActionRequestT _request;
        private readonly Action<ActionResponseInfo> _respond;

        internal PendingActionViewModel(IUidRendererState rendererState, string label, string help, string requestUid, Action<ActionResponseInfo> respond)
            : base(rendererState)
        {
            Label = label;
            Help = help;
            _request = (ActionRequestT)((UidLayoutInformation)UidSerializer.Deserialize(new StringReader(requestUid))).Item;
            _respond = respond;
            if (Message(_request.Item) != null)
            {
                Help = Message(_request.Item);
            }
            var inputRequest = _request.Item as InputRequestT;
            if (inputRequest != null && inputRequest.InputValue.Type.Item is EnumerationItemListT)
            {
                InputRequest = new EnumInputRequestViewModel(this, inputRequest);
            }
            OkCommand = new DelegateCommand(parameter => Answer(), parameter => true);
            AbortCommand = new DelegateCommand(parameter => Abort(), parameter => true);
        }

        public InputRequestViewModelBase InputRequest { get; private set; }

        public DelegateCommand OkCommand { get; private set; }

        public DelegateCommand AbortCommand { get; private set; }

        /// <summary>
        /// Fires once the request is answered or aborted.
        /// </summary>
        internal event EventHandler Closed;

        /// <summary>
        /// Answers an input request with the chosen value (the initial value when there is no input
        /// view model for its type), a selection request with its first option (the view offers no
        /// choice of option), any other request with the response of its kind.
        /// </summary>
        internal void Answer()
        {
            var inputRequest = _request.Item as InputRequestT;
            var response = inputRequest != null
                ? new ActionResponseT { ItemElementName = ActionResponseType.InputResponse, Item = new InputResponseT { InputValue = InputRequest != null ? InputRequest.GetInputValue() : inputRequest.InputValue.InitialValue } }
                : _request.Item is SelectionRequestT
                ? new ActionResponseT { ItemElementName = ActionResponseType.SelectionResponse, Item = new SelectionResponseT { SelectedOption = 0 } }
                : new ActionResponseT { ItemElementName = ResponseType(_request.Item), Item = new ResponseT() };
            var uid = new StringWriter();
            UidSerializer.Serialize(uid, new UidLayoutInformation { Item = response });
            Close(new ActionResponseInfo(uid.ToString()));
        }

        internal void Abort()
        {
            Close(new ActionResponseInfo(null, string.Empty, new BuiltInDialogAbortedError("Aborted by the user.", BuiltInDialogAbortedError.UiEngineErrorCode.AbortingPendingAction)));
        }

        private void Close(ActionResponseInfo response)
        {
            _respond(response);
            var handler = Closed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private static string Message(object request)
        {
            if (request is InputRequestT)
            {
                return ((InputRequestT)request).Prompt;
            }
            if (request is SelectionRequestT)
            {
                return ((SelectionRequestT)request).Prompt;
            }
            if (request is AbortRequestT)
            {
                return ((AbortRequestT)request).Message;
            }
            if (request is AcknowledgementRequestT)
            {
                return ((AcknowledgementRequestT)request).Message;
            }
            if (request is DelayMessageRequestT)
            {
                return ((DelayMessageRequestT)request).Message;
            }
            return request is InfoRequestT ? ((InfoRequestT)request).Message : null;
        }

        private static ActionResponseType ResponseType(object request)
        {
            if (request is AbortRequestT)
            {
                return ActionResponseType.AbortResponse;
            }
            if (request is AcknowledgementRequestT)
            {
                return ActionResponseType.AcknowledgementResponse;
            }
            return request is DelayMessageRequestT ? ActionResponseType.DelayMessageResponse : ActionResponseType.InfoResponse;
        }
    }
}
