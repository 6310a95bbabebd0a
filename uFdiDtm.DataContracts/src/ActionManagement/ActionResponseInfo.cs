/*
 * Serializable result and error types for action execution: ActionResponseInfo reports the outcome
 * of one action by its uid, BuiltinArgs carries a built-in request with its transaction and
 * invoke-action ids as event data, and BuiltInDialogAbortedError pairs a message with a UI-engine
 * error code. All values are fixed through constructors and private setters, so after construction
 * they change only through data-contract deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.ActionManagement
{
    /// <summary>
    /// Every member is IsRequired, so a data-contract deserializer rejects a payload that omits any
    /// of the four, even when Error is empty or the dialog error is null.
    /// </summary>
    [DataContract]
    public class ActionResponseInfo
    {
        [DataMember(IsRequired = true)]
        public string Uid { get; private set; }

        [DataMember(IsRequired = true)]
        public bool HasError { get; private set; }

        [DataMember(IsRequired = true)]
        public string Error { get; private set; }

        [DataMember(IsRequired = true)]
        public BuiltInDialogAbortedError BuiltInDialogAbortedError { get; private set; }

        /// <summary>
        /// The optional defaults describe a success; passing an error such as "timeout" is what
        /// turns the response into a failure.
        /// </summary>
        public ActionResponseInfo(string uid, string error = "", BuiltInDialogAbortedError builtInError = null)
        {
            Uid = uid;
            Error = error;
            // HasError is derived once here and has no public setter, so it reflects only the
            // error text: "timeout" gives true, while null or an empty string gives false.
            HasError = !string.IsNullOrEmpty(Error);
            // The dialog error is stored independently of HasError, so a response built with only
            // a builtInError still reports HasError false.
            BuiltInDialogAbortedError = builtInError;
        }
    }

    /// <summary>
    /// Event data for a built-in request; the request is kept as an unparsed string.
    /// </summary>
    [DataContract]
    public class BuiltinArgs : EventArgs
    {
        [DataMember(IsRequired = true)]
        public string Request { get; private set; }

        [DataMember(IsRequired = true)]
        public Guid TransactionId { get; private set; }

        [DataMember(IsRequired = true)]
        public Guid InvokeActionId { get; private set; }

        /// <summary>
        /// Both ids are Guids, so the compiler cannot catch swapped arguments; the invoke-action id
        /// comes first and the transaction id second.
        /// </summary>
        public BuiltinArgs(Guid invokeActionId, Guid transactionid, string request)
        {
            TransactionId = transactionid;
            Request = request;
            InvokeActionId = invokeActionId;
        }
    }

    /// <summary>
    /// Detail that ActionResponseInfo can carry, combining a free-text message with a code from the
    /// nested enum.
    /// </summary>
    [DataContract]
    public class BuiltInDialogAbortedError
    {
        [DataMember(IsRequired = true)]
        public string Message { get; private set; }

        [DataMember(IsRequired = true)]
        public UiEngineErrorCode UiEngineCode { get; private set; }

        public BuiltInDialogAbortedError(string message, UiEngineErrorCode uiEngineCode)
        {
            Message = message;
            UiEngineCode = uiEngineCode;
        }

        /// <summary>
        /// Every member carries EnumMember without an explicit value, so the serializer writes
        /// member names rather than numbers; renaming a member changes the wire format, while the
        /// explicit numbers keep casts to and from int stable.
        /// </summary>
        [DataContract]
        public enum UiEngineErrorCode
        {
            /// <summary>
            /// Zero is also the value a UiEngineErrorCode field holds when it is never assigned.
            /// </summary>
            [EnumMember]
            DefaultError = 0,
            [EnumMember]
            UidRendererDoomed = 1,
            [EnumMember]
            InvalidPluginIdentifier = 2,
            [EnumMember]
            GetUipStartupInfoFailed = 3,
            [EnumMember]
            FailedToLoadUipAssembly = 4,
            [EnumMember]
            UipObjectNotFoundInAssembly = 5,
            [EnumMember]
            FailedToCreateUipObject = 6,
            [EnumMember]
            FailedToInitializeUipObject = 7,
            [EnumMember]
            FailedToShowUip = 8,
            [EnumMember]
            UnhandledExceptionWhileClosingModalUip = 9,
            [EnumMember]
            CannotOpenUipBeforePreviousInstanceIsClosed = 10,
            [EnumMember]
            CannotOpenModalUipIfSameUipIsAlreadyOpen = 11,
            [EnumMember]
            FailedToSubscribeForLayouts = 12,
            [EnumMember]
            InvalidSubscribeResults = 13,
            [EnumMember]
            FailedUnsubscribeForLayouts = 14,
            [EnumMember]
            InvalidUnubscribeResults = 15,
            [EnumMember]
            InvalidNodePath = 16,
            [EnumMember]
            FailedToSubscribeForParameters = 17,
            [EnumMember]
            FailedToUnsubscribeForParameters = 18,
            [EnumMember]
            FailedToWriteValuesToServer = 19,
            [EnumMember]
            FailedToCancelWrite = 20,
            [EnumMember]
            InvalidWriteResults = 21,
            [EnumMember]
            InvalidSubscriptionIdReceived = 22,
            [EnumMember]
            FailedToCreateSubscriptionChannel = 23,
            [EnumMember]
            InvalidLayoutInformation = 24,
            [EnumMember]
            ActionExecutionFailed = 25,
            [EnumMember]
            ActionCancellationRequested = 26,
            [EnumMember]
            PendingActionWindowAlreadyClosed = 27,
            [EnumMember]
            PendingActionWindowInInvalidState = 28,
            [EnumMember]
            InvalidActionRequest = 29,
            [EnumMember]
            PreEditActionFailed = 30,
            [EnumMember]
            PostEditActionFailed = 31,
            [EnumMember]
            FailedToWriteParameterToEditContext = 32,
            [EnumMember]
            FailedToDeleteSubscriptionChannel = 33,
            [EnumMember]
            ActionExecutionFailedDueToInnerActionFailure = 34,
            [EnumMember]
            AbortingPendingAction = 35,
            [EnumMember]
            FailedToCloseUip = 36,
            [EnumMember]
            UipRefusesToClose = 37,
            [EnumMember]
            RefuseToAbortActionExecution = 38,
            [EnumMember]
            FailedToCreateRootMenuView = 39,
            [EnumMember]
            FailedToHostUipService = 40,
            [EnumMember]
            FailedToLaunchUipHostProcess = 41,
            [EnumMember]
            UipHostProcessStartupTimeout = 42,
            [EnumMember]
            UipInUnexpectedStateException = 43,
            [EnumMember]
            UipDoomed = 44,
            [EnumMember]
            UipOpeningAborted = 45,
            [EnumMember]
            UipServiceCallbackOperationInvocationNotAllowed = 46,
            [EnumMember]
            UipHostProcessCrashed = 47,
            [EnumMember]
            UnknownUipServiceError = 48
        }
    }
}
