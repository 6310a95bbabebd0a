using System;
using System.Runtime.Serialization;

namespace Fdi.Ui
{
    /// <summary>
    /// Exception used by the UID to signal UID runtime errors.
    /// </summary>
    [Serializable]
    public class UiEngineException : Exception
    {
        #region Private Data Members

        /// <summary>
        /// Written to the serialization stream under "ErrorCode" and restored from it.
        /// </summary>
        private readonly UiEngineErrorCode _errorCode;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of an UidEngineException.
        /// </summary>
        /// <param name="errorCode">The error code identifying this exception.</param>
        public UiEngineException(UiEngineErrorCode errorCode)
            : this(errorCode, null)
        {
        }

        /// <summary>
        /// Constructor of an nested UidEngineException.
        /// </summary>
        /// <param name="errorCode">The error code identifying this exception.</param>
        /// <param name="inner">The inner exception.</param>
        public UiEngineException(UiEngineErrorCode errorCode, Exception inner)
            : base(errorCode.ToString(), inner)
        {
            // The base message comes from errorCode.ToString(), so Message holds the readable text
            // and ErrorCode holds the number.
            _errorCode = errorCode;
        }

        /// <summary>
        /// Initializes a new instance of the UiEngineException class with serialized data.
        /// Deserialization constructor.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
        protected UiEngineException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            _errorCode = (UiEngineErrorCode)info.GetValue("ErrorCode", typeof(UiEngineErrorCode));
        }

        /// <summary>
        /// Writes the error code with the exception data.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorCode", _errorCode, typeof(UiEngineErrorCode));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The UID error code. 
        /// </summary>
        public UiEngineErrorCode ErrorCode
        {
            get { return _errorCode; }
        }

        #endregion
    }

    /// <summary>
    /// Struct containing the UID runtime error codes.
    /// </summary>
    [Serializable]
    public struct UiEngineErrorCode
    {
        #region Public members

        /// <summary>
        /// Uid Renderer is in doomed state - all further calls to it will cause this exception
        /// </summary>
        public const int UidRendererDoomed = 1;

        /// <summary>
        /// The device description contains an invalid plugin identifier.
        /// </summary>
        public const int InvalidPluginIdentifier = 2;

        /// <summary>
        /// UID host was unable to get UIP specific startup information from general UID backend.
        /// </summary>
        public const int GetUipStartupInfoFailed = 3;

        /// <summary>
        /// UID host was not able to load the UIP assembly.
        /// </summary>
        public const int FailedToLoadUipAssembly = 4;

        /// <summary>
        /// The UID engine failed to find the UIP object in the UIP assembly.
        /// </summary>
        public const int UipObjectNotFoundInAssembly = 5;

        /// <summary>
        /// The UID host failed to create an instance of the UIP object.
        /// </summary>
        public const int FailedToCreateUipObject = 6;

        /// <summary>
        /// The UID host failed to initialize the UIP object.
        /// </summary>
        public const int FailedToInitializeUipObject = 7;

        /// <summary>
        /// The UID host failed to show the UIP object.
        /// </summary>
        public const int FailedToShowUip = 8;

        /// <summary>
        /// An unhandled exception happend in the UIP while closing a modal UIP.
        /// </summary>
        public const int UnhandledExceptionWhileClosingModalUip = 9;

        /// <summary>
        /// Open uip is called while another uip has not been closed completed yet. The uip cannot be open.
        /// </summary>
        public const int CannotOpenUipBeforePreviousInstanceIsClosed = 10;

        /// <summary>
        /// Open uip is called while the uip is already open and its open type is modal. The uip cannot be open again.
        /// </summary>
        public const int CannotOpenModalUipIfSameUipIsAlreadyOpen = 11;

        /// <summary>
        /// UID engine failed to subscribe for layout updates
        /// </summary>
        public const int FailedToSubscribeForLayouts = 12;

        /// <summary>
        /// The result returned from the layout subscription operation is invalid
        /// </summary>
        public const int InvalidSubscribeResults = 13;

        /// <summary>
        /// UID engine failed to unsubscribe for layout updates
        /// </summary>
        public const int FailedUnsubscribeForLayouts = 14;

        /// <summary>
        /// The result returned from the layout unsubscribe operation is invalid
        /// </summary>
        public const int InvalidUnubscribeResults = 15;

        /// <summary>
        /// The node path for a UID or sub-layout is invalid
        /// </summary>
        public const int InvalidNodePath = 16;

        /// <summary>
        /// UID engine failed to subscribe for parameter updates
        /// </summary>
        public const int FailedToSubscribeForParameters = 17;

        /// <summary>
        /// UID engine failed to unsubscribe for parameters updates
        /// </summary>
        public const int FailedToUnsubscribeForParameters = 18;

        /// <summary>
        /// UID backend failed to write values to the server
        /// </summary>
        public const int FailedToWriteValuesToServer = 19;

        /// <summary>
        /// UID backend failed to cancel the write operation
        /// </summary>
        public const int FailedToCancelWrite = 20;

        /// <summary>
        /// Invalid results received on a write request
        /// </summary>
        public const int InvalidWriteResults = 21;

        /// <summary>
        /// Invalid subscription id was sent back from the server when creating a subscription
        /// </summary>
        public const int InvalidSubscriptionIdReceived = 22;

        /// <summary>
        /// Failed to create the subscription channel - probably due to a service error on the master detail app
        /// </summary>
        public const int FailedToCreateSubscriptionChannel = 23;

        /// <summary>
        /// Invalid layout info - e.g. empty
        /// </summary>
        public const int InvalidLayoutInformation = 24;

        /// <summary>
        /// Failed to execute action
        /// </summary>
        public const int ActionExecutionFailed = 25;

        /// <summary>
        /// The action has been cancelled or cancellation is in progress
        /// </summary>
        public const int ActionCancellationRequested = 26;

        /// <summary>
        /// An operation is being executed on a window which has already been closed.
        /// </summary>
        public const int PendingActionWindowAlreadyClosed = 27;

        /// <summary>
        /// The pending action window is in invalid state.
        /// </summary>
        public const int PendingActionWindowInInvalidState = 28;

        /// <summary>
        /// An invalid action request is being made to the pending action window.
        /// </summary>
        public const int InvalidActionRequest = 29;

        /// <summary>
        /// The invocation of a pre-edit action failed.
        /// </summary>
        public const int PreEditActionFailed = 30;

        /// <summary>
        /// The invocation of a post-edit action failed.
        /// </summary>
        public const int PostEditActionFailed = 31;

        /// <summary>
        /// Failed to write EditContext
        /// </summary>
        public const int FailedToWriteParameterToEditContext = 32;

        /// <summary>
        /// Failed to delte the subscription channel.
        /// </summary>
        public const int FailedToDeleteSubscriptionChannel = 33;

        /// <summary>
        /// Action execution failed due to inner action exeuction failure.
        /// </summary>
        public const int ActionExecutionFailedDueToInnerActionFailure = 34;

        /// <summary>
        /// Action exection is aborting.
        /// </summary>
        public const int AbortingPendingAction = 35;

        /// <summary>
        /// Failed to close uip.
        /// </summary>
        public const int FailedToCloseUip = 36;

        /// <summary>
        /// The uip refuses to close itself
        /// </summary>
        public const int UipRefusesToClose = 37;

        /// <summary>
        /// Action execution engine refuse abort action.
        /// </summary>
        public const int RefuseToAbortActionExecution = 38;

        /// <summary>
        /// Failed to create root menu view.
        /// </summary>
        public const int FailedToCreateRootMenuView = 39;
        
        /// <summary>
        /// Failed to host the UIP Manager service.
        /// </summary>
        public const int FailedToHostUipService = 40;

        /// <summary>
        /// Failed to launch UIP host process.
        /// </summary>
        public const int FailedToLaunchUipHostProcess = 41;

        /// <summary>
        /// UIP host process startup timeout.
        /// </summary>
        public const int UipHostProcessStartupTimeout = 42;

        /// <summary>
        /// The UIP is in an unexpected state. The host process should be closed after this error.
        /// </summary>
        public const int UipInUnexpectedStateException = 43;

        /// <summary>
        /// The UIP is doomed. Any further uiprovider call on the uip will throw this exception.
        /// </summary>
        public const int UipDoomed = 44;

        /// <summary>
        /// This error code indicates that the UIP host is trying to open a UIP but its opening
        /// is already aborted due to various reasons.
        /// </summary>
        public const int UipOpeningAborted = 45;

        /// <summary>
        /// This error code indicates that the UIP service call back operation invocation not allowed in the current state of the
        /// UIP host process.
        /// </summary>
        public const int UipServiceCallbackOperationInvocationNotAllowed = 46;

        /// <summary>
        /// The UIP host process got crashed.
        /// </summary>
        public const int UipHostProcessCrashed = 47;

        /// <summary>
        /// Failed to create host window.
        /// </summary>
        public const int FailedToCreateUipHostWindow = 48;

        /// <summary>
        /// An unknown error occurred during communication between host and UIP host process such as uip callback invocation.
        /// This error code will also be used as a default/fault-tolerant error code most of which is due to
        /// primitiveness in terms of error communication.
        /// </summary>
        public const int UnknownUipServiceError = 49;

        /// <summary>
        /// UIP HTML File path is not specified or empty.
        /// </summary>
        public const int UipHtmlFilePathIsEmptyOrNotSpecified = 50;

        /// <summary>
        /// Index of the next UID error code. This value is used to test if an error code value
        /// is legal or not. Always increment the index when adding a new error code.
        /// </summary>
        private const int NextErrorCode = 51;

        #endregion

        #region Implementation of value type

        /// <summary>
        /// The only state. Equality, hashing and the message text all depend on this number alone.
        /// </summary>
        private readonly int _errorCode;

        /// <summary>
        /// Constructs an error code value.
        /// </summary>
        /// <param name="errorCode"> The error code value. Must be between 0 and NextErrorCode statically defined values</param>
        public UiEngineErrorCode(int errorCode)
        {
            // Valid range is 0 up to NextErrorCode - 1. Zero is allowed although no constant uses
            // it, and it is also the value of default(UiEngineErrorCode). For example, 50 is
            // accepted and 51 throws.
            if (errorCode < 0 || errorCode >= NextErrorCode)
            {
                throw new ArgumentException("Illegal UIEngine error code " + errorCode);
            }
            _errorCode = errorCode;
        }

        /// <summary>
        /// Tranforms an int into a UidErrorCode.
        /// </summary>
        /// <param name="errorCode"> An int containing a valid UID error code value.</param>
        /// <returns>A UIError code.</returns>
        public static implicit operator UiEngineErrorCode(int errorCode)
        {
            // Lets the int constants be passed where a UiEngineErrorCode is expected, as in new
            // UiEngineException(UiEngineErrorCode.FailedToShowUip). An out-of-range int throws
            // ArgumentException at the point of conversion.
            return new UiEngineErrorCode(errorCode);
        }

        /// <summary>
        /// Equality operator for the UID error code.
        /// </summary>
        /// <param name="x">Left operand.</param>
        /// <param name="y">Right operand.</param>
        /// <returns>True if x and y are identical, false otherwise.</returns>
        public static bool operator ==(UiEngineErrorCode x, int y)
        {
            // Compares against a raw int, so ex.ErrorCode == UiEngineErrorCode.UipDoomed works
            // without converting the constant.
            return x._errorCode == y;
        }

        /// <summary>
        /// Non equality operator for the UID error code.
        /// </summary>
        /// <param name="x">Left operand.</param>
        /// <param name="y">Right operand.</param>
        /// <returns>True if x and y are different, false otherwise.</returns>
        public static bool operator !=(UiEngineErrorCode x, int y)
        {
            return x._errorCode != y;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="other">An object. to compare to this instance.</param>
        /// <returns>true if value is an instance of ErrorCode and equals the value of this instance; otherwise, false.</returns>
        public bool Equals(UiEngineErrorCode other)
        {
            return this._errorCode == other._errorCode;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>true if obj is an instance of ErrorCode and equals the value of this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // An "as" cast to the nullable type gives null both for a null obj and for any other
            // type, including a boxed int. So Equals(object) returns false for the int 5 even when
            // == 5 is true.
            UiEngineErrorCode? errorCode = obj as UiEngineErrorCode?;
            if (errorCode == null)
            {
                return false;
            }
            else
            {
                return Equals(errorCode.Value);
            }
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code. </returns>
        public override int GetHashCode()
        {
            // The code itself is the hash, so equal codes always hash the same.
            return _errorCode;
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation.
        /// </summary>
        /// <returns>A String that is the string representation of the value of this instance.</returns>
        public override string ToString()
        {
            // Each constant needs its own case; a code with no case falls to the default text.
            // When adding a code, add its case here and raise NextErrorCode.
            switch (_errorCode)
            {
                case UidRendererDoomed:
                    return "Uid Renderer is in doomed state - all further calls to it will cause this exception";

                case InvalidPluginIdentifier:
                    return "The device description contains an invalid plugin identifier.";

                case GetUipStartupInfoFailed:
                    return "Host failed to deliver UipStartupInfo";

                case FailedToLoadUipAssembly:
                    return "Failed to load UipAssembly";

                case UipObjectNotFoundInAssembly:
                    return "Uip object not found in assembly";

                case FailedToCreateUipObject:
                    return "Failed to create UIP object";

                case FailedToInitializeUipObject:
                    return "Failed to initialize UIP object";

                case FailedToShowUip:
                    return "Failed to show UIP";

                case UnhandledExceptionWhileClosingModalUip:
                    return "Unhandled exception while closing modal UIP";

                case CannotOpenModalUipIfSameUipIsAlreadyOpen:
                    return "Cannot open modal UIP if same UIP is already opened";

                case CannotOpenUipBeforePreviousInstanceIsClosed:
                    return "Cannot open UIP before previous instance is closed";

                case FailedToCreateSubscriptionChannel:
                    return "Failed to create subscription channel";

                case InvalidSubscriptionIdReceived:
                    return "Invalid subscription id received";

                case FailedToSubscribeForLayouts:
                    return "Failed to subscribe for layout updates";

                case InvalidSubscribeResults:
                    return "Invalid subscribe results received";


                case FailedUnsubscribeForLayouts:
                    return "Failed to unsubscribe for layout updates";

                case InvalidUnubscribeResults:
                    return "Invalid unsubscribe results received";

                case InvalidNodePath:
                    return "Invalid nodepath identified";

                case FailedToSubscribeForParameters:
                    return "Failed to subscribe for data updates";

                case FailedToUnsubscribeForParameters:
                    return "Failed to unsubscribe for data updates";

                case FailedToWriteValuesToServer:
                    return "Failed to write values to server";

                case FailedToCancelWrite:
                    return "Failed to cancel the write operation";

                case InvalidWriteResults:
                    return "Invalid write results received";

                case InvalidLayoutInformation:
                    return "Invalid layout information received";

                case ActionExecutionFailed:
                    return "Failed to execute action";

                case ActionCancellationRequested:
                    return "The action has been cancelled or cancellation is in progress";

                case PendingActionWindowAlreadyClosed:
                    return "The pending action window has already been closed.";

                case PendingActionWindowInInvalidState:
                    return "The pending action window in in an invalid state.";

                case InvalidActionRequest:
                    return "An invalid action request was made to the pending action window.";

                case PreEditActionFailed:
                    return "The invocatoin of a pre-edit action failed.";

                case PostEditActionFailed:
                    return "The invocatoin of a post-edit action failed.";

                case FailedToWriteParameterToEditContext:
                    return "Failed to write parameter to edit context";

                case FailedToDeleteSubscriptionChannel:
                    return "Failed to delete subscription channel.";

                case ActionExecutionFailedDueToInnerActionFailure:
                    return "Action execution failed due to inner action exeuction failure.";

                case AbortingPendingAction:
                    return "Action exection is aborting.";

                case FailedToCloseUip:
                    return "Failed to close uip properly.";

                case UipRefusesToClose:
                    return "Uip refuses to close";

                case RefuseToAbortActionExecution:
                    return "Action execution engine refuse to abort action.";

                case FailedToCreateRootMenuView:
                    return "Failed to create root menu view.";
                    
                 case FailedToHostUipService:
                    return "Failed to host UIP Manager service.";

                 case FailedToLaunchUipHostProcess:
                    return "Failed to launch UIP host process";

                 case UipHostProcessStartupTimeout:
                    return "Failed to start up within the specified timeout";

                 case UipInUnexpectedStateException:
                    return "The UIP is in an unexpected state. The host process should be closed.";

                 case UipDoomed:
                    return "The UIP is doomed and the host UIP process should be closed";

                 case UipOpeningAborted:
                    return "The UIP was closed and the host UIP process should be closed, too.";

                 case UipServiceCallbackOperationInvocationNotAllowed:
                    return "The UIP service callback operation invocation not allowed in its current state.";

                 case UipHostProcessCrashed:
                    return "The UIP host process is crashed.";

                 case FailedToCreateUipHostWindow:
                    return "Failed to create UIP host window.";

                case UipHtmlFilePathIsEmptyOrNotSpecified:
                    return "The UIP HTML file path is emtpy or not specified.";

                case UnknownUipServiceError:
                    return "An unknown error occured during communication between host and UIP host process.";

                    // For example, 0, the only legal value without a case, gives "Unknown error
                    // code 0".
                    default:
                    return "Unknown error code " + _errorCode;
            }
        }

        #endregion
    }
}
