/*
 * Holds the string constants for communication states, data-source kinds and device health texts.
 * The status bar view model compares incoming status strings against the CommunicationStatusConst
 * values to pick icons and localized texts.
 */
namespace KGP5000HARTDTM.Ui.ViewModel
{
    public class CommunicationStatusConst
    {
        public const string Connected = "Connected";
        public const string Disconnected = "Disconnected";
        /// <summary>
        /// UpdateCommunicationStatus displays this state as Disconnected but still picks the icon
        /// from this raw value.
        /// </summary>
        public const string NotConnected = "NotConnected";
        public const string Disturbed = "Disturbed";
        public const string Standby = "Standby";
        public const string Aborted = "Aborted";
        public const string InvalidDevice = "InvalidDevice";
        public const string Connecting = "Connecting";
        public const string Checking = "Checking";
        public const string Disconnecting = "Disconnecting";
        /// <summary>
        /// Dataset and Device name data-source kinds passed to UpdateDataSourceState, not
        /// connection states.
        /// </summary>
        public const string Dataset = "Dataset";
        public const string Device = "Device";
    }
    /// <summary>
    /// These values contain spaces, unlike the identifier-like communication constants.
    /// </summary>
    public class DeviceHealthConst
    {
        public const string Failure = "Failure";
        public const string Checkfunction = "Check function";
        public const string Outofspecification = "Out of specification";
        public const string Maintenancerequired = "Maintenance required";
        public const string Diagnosisactive = "Diagnosis active";
        public const string Good = "Good";
    }
}
