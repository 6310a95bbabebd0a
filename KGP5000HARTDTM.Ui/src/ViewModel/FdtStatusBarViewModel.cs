/*
 * Keeps the texts and icons of an FDT status bar in line with a DTM's state. The constructor reads
 * the DTM's state machine, data state and user level through UpdateStatusBarInfo, and the public
 * Update methods let callers push later changes. Each Update method runs on the dispatcher's
 * thread, reposting itself asynchronously when called from another thread, and sets bound
 * properties that raise PropertyChanged. Status strings are matched against the
 * CommunicationStatusConst values to choose icons and localized texts from the ResourceManager.
 * The view model also follows the manager's active edit context so a changes icon shows pending
 * edits, and Dispose removes those subscriptions.
 */
using System;
using System.Windows.Media.Imaging;
using System.Resources;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Media;
using uDTM.DataTypes;
using uFdiDtm.DeviceUI.ViewModel;
using uDTM.Common;
using uFdiDtm.DeviceUI.Model;
using uDTMBase.Common;

namespace KGP5000HARTDTM.Ui.ViewModel
{
    public class FdtStatusBarViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Supplies the state machine, the data state and the user information. It is also read by
        /// the data-source branches whose result depends on whether the DTM is connected at that
        /// moment.
        /// </summary>
        private DtmInfo _DtmInfo;
        private Dispatcher _Dispatcher;
        private EditContextManager _EditContextManager;
        /// <summary>
        /// The only context whose Changed event is subscribed. Only ActiveEditContextChanged sets
        /// it, and HasChanges is read from it.
        /// </summary>
        private EditContext _ActiveEditContext;
        /// <summary>
        /// Every displayed text is looked up by key here each time it is needed, for example
        /// Res_Connected.
        /// </summary>
        private ResourceManager _Resources;

        /// <summary>
        /// Holds the displayed text, which is usually localized, rather than the constant that was
        /// passed in. The CommunicationInProgress setter compares against this stored text.
        /// </summary>
        private string _CommunicationStatus;
        private ImageSource _CommStatusIcon;
        private ImageSource _InstanceDataSetState;
        private ImageSource _DatasourceState;
        private string _DataSourceStatus;
        private string _DtmDatasetTooltip;
        private string _User;
        private ImageSource _DeviceHealth;
        private string _DeviceHealthTooltip;
        private ImageSource _ChangesInDevice;
        private ImageSource _DirectMode;


        #region Constructor
        /// <summary>
        /// All four arguments are stored before UpdateStatusBarInfo runs, because it needs the
        /// dispatcher, the resources and the DTM info. dtmInfo must be non-null since its state
        /// machine is read without a check. When constructed off the dispatcher's thread, the
        /// status updates are posted and may not have been applied when the constructor returns.
        /// </summary>
        public FdtStatusBarViewModel(DtmInfo dtmInfo, ResourceManager resource, Dispatcher dispatcher, EditContextManager editContextManager)
        {
            _DtmInfo = dtmInfo;
            _Dispatcher = dispatcher;
            _EditContextManager = editContextManager;
            _Resources = resource;

            UpdateStatusBarInfo();
        }
        #endregion

        #region Public Properties
        public string CommunicationStatus
        {
            get
            {
                return _CommunicationStatus;
            }
            set
            {
                _CommunicationStatus = value;
                OnPropertyChanged("CommunicationStatus");
            }
        }
        public ImageSource CommStatusIcon
        {
            get
            {
                return _CommStatusIcon;
            }
            set
            {
                _CommStatusIcon = value;
                OnPropertyChanged("CommStatusIcon");
            }
        }
        public ImageSource InstanceDataSetState
        {
            get
            {
                return _InstanceDataSetState;
            }
            set
            {
                _InstanceDataSetState = value;
                OnPropertyChanged("InstanceDataSetState");
            }
        }
        public ImageSource DatasourceState
        {
            get
            {
                return _DatasourceState;
            }
            set
            {
                _DatasourceState = value;
                OnPropertyChanged("DatasourceState");
            }
        }
        public string DataSourceStatus
        {
            get
            {
                return _DataSourceStatus;
            }
            set
            {
                _DataSourceStatus = value;
                OnPropertyChanged("DataSourceStatus");
            }
        }
        public string DtmDataSetTooltip
        {
            get
            {
                return _DtmDatasetTooltip;
            }
            set
            {
                _DtmDatasetTooltip = value;
                OnPropertyChanged("DtmDataSetTooltip");
            }
        }

        /// <summary>
        /// The setter expects a user level name and stores a formatted line, so reading the
        /// property back returns that line rather than the value that was set. For example, setting
        /// "operator" stores the Res_UserRole text + " : {" + the Res_Operator text + "}".
        /// </summary>
        public string User
        {
            get
            {
                return _User;
            }
            set
            {
                string Username = GetUserLevel(value);
                _User = _Resources.GetString("Res_UserRole") + " : {" + Username + "}";
                OnPropertyChanged("User");
            }
        }
        public ImageSource DeviceHealth
        {
            get
            {
                return _DeviceHealth;
            }
            set
            {
                _DeviceHealth = value;
                OnPropertyChanged("DeviceHealth");
            }
        }
        public string DeviceHealthTooltip
        {
            get
            {
                return _DeviceHealthTooltip;
            }
            set
            {
                _DeviceHealthTooltip = value;
                OnPropertyChanged("DeviceHealthTooltip");
            }
        }
        /// <summary>
        /// Starts collapsed. Later writes are accepted only while the connected text is stored in
        /// _CommunicationStatus.
        /// </summary>
        private Visibility _CommunicationInProgress = Visibility.Collapsed;
        public Visibility CommunicationInProgress
        {
            get { return _CommunicationInProgress; }
            set
            {
                // A write is dropped unless the stored status text equals the localized Connected
                // text, so the progress indicator only changes while that text is stored.
                if (_CommunicationStatus == _Resources.GetString("Res_Connected"))
                {
                    _CommunicationInProgress = value;
                    OnPropertyChanged("CommunicationInProgress");
                }
            }
        }

        public ImageSource ChangesInDevice
        {
            get
            {
                return _ChangesInDevice;
            }
            set
            {
                _ChangesInDevice = value;
                OnPropertyChanged("ChangesInDevice");
            }
        }

        public ImageSource DirectMode
        {
            get
            {
                return _DirectMode;
            }
            set
            {
                _DirectMode = value;
                OnPropertyChanged("DirectMode");
            }
        }
        #endregion

        /// <summary>
        /// Can be called again after construction to re-read the DTM. User is set only when the
        /// whole user information chain is present, otherwise the previous text stays.
        /// </summary>
        public void UpdateStatusBarInfo()
        {
            if (_DtmInfo != null && _DtmInfo.UserInfo != null && _DtmInfo.UserInfo.FDTUserInformation != null)
            {
                // The ToString of the level is matched against the lower-case names in
                // GetUserLevel.
                User = _DtmInfo.UserInfo.FDTUserInformation.UserLevel.ToString();
            }

            // The Connecting and Disconnecting states change only the communication status and
            // leave the data-source display as it was. Every other state that is not connected,
            // including unlisted ones, shows Standby with the dataset as source.
            switch (_DtmInfo.StateMachine)
            {
                case DTMState.DTMStateCreated:
                case DTMState.DTMStateStandby:
                case DTMState.DTMStateParameterized:
                case DTMState.DTMStateCommissioning:
                case DTMState.DTMStateDocumented:
                case DTMState.DTMStateOperational:
                case DTMState.DTMStateMaintenance:
                    UpdateCommunicationStatus(CommunicationStatusConst.Standby);
                    UpdateDataSourceState(CommunicationStatusConst.Dataset);
                    break;
                case DTMState.DTMStateConnecting:
                    UpdateCommunicationStatus(CommunicationStatusConst.Connecting);
                    break;

                case DTMState.DTMStateConnected:
                    UpdateCommunicationStatus(CommunicationStatusConst.Connected);
                    UpdateDataSourceState(CommunicationStatusConst.Device);
                    break;
                case DTMState.DTMStateDisconnecting:
                    UpdateCommunicationStatus(CommunicationStatusConst.Disconnecting);
                    break;
                default:
                    UpdateCommunicationStatus(CommunicationStatusConst.Standby);
                    UpdateDataSourceState(CommunicationStatusConst.Dataset);
                    break;
            }

            // -1 resets the health display to not supported. Real health codes arrive later
            // through UpdateDeviceStatus.
            UpdateDtmDatasetState(_DtmInfo.DtmDataState);
            UpdateDeviceStatus(-1);

            if (_EditContextManager != null)
            {
                // Removed first, so calling this method again after construction keeps a single
                // subscription, which Dispose removes.
                _EditContextManager.ActiveEditContextChanged -= ActiveEditContextChanged;
                _EditContextManager.ActiveEditContextChanged += ActiveEditContextChanged;
            }
        }


        #region Event Handling

        /// <summary>
        /// Moves the Changed subscription to the new context so only the active one drives the
        /// icon. The icon is not refreshed here, so it reflects a new context only after that
        /// context raises Changed.
        /// </summary>
        private void ActiveEditContextChanged(EditContext oldContext, EditContext newContext)
        {
            if (oldContext != null) {oldContext.Changed -= OnEditContextChanged;}
            if (newContext != null) {newContext.Changed += OnEditContextChanged;}
            _ActiveEditContext = newContext;
        }

        private void OnEditContextChanged()
        {
            // With no active context, for example after Dispose, there is nothing to read. A
            // posted rerun that finds null also stops here.
            if (_ActiveEditContext == null)
            {
                return;
            }

            // On the dispatcher's thread the bound property is set directly. Otherwise the same
            // call is posted with BeginInvoke and this call returns before the update happens,
            // with HasChanges read only when the posted call runs.
            if (_Dispatcher.CheckAccess())
            {
                // Any pending change shows the icon, and none clears it to null.
                ChangesInDevice = _ActiveEditContext.HasChanges ? new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/value is changed by user.ico")) : null;
            }
            else
            {
                _Dispatcher.BeginInvoke(new Action(() => { OnEditContextChanged(); }));
            }
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Expects a CommunicationStatusConst value. Null or empty input is ignored.
        /// </summary>
        public void UpdateCommunicationStatus(string status)
        {
            if (string.IsNullOrEmpty(status))
            {
                return;
            }   

            if (_Dispatcher.CheckAccess())
            {
                // This runs before CommunicationStatus is overwritten, so the
                // CommunicationInProgress setter still sees the previous text. Leaving the
                // connected state therefore collapses the indicator, which the setter would refuse
                // once the new text was stored.
                if (status != CommunicationStatusConst.Connected)
                {
                    //Hide progress icon on status bar if device is disconnect or Standby
                    CommunicationInProgress = Visibility.Collapsed;
                }

                // NotConnected is stored as Disconnected. For example, input NotConnected stores
                // Disconnected here, gets Disconnected.ico from the raw input below, and the
                // Disconnected check then swaps in the Res_Disconnected text.
                CommunicationStatus = (status == CommunicationStatusConst.NotConnected) ? CommunicationStatusConst.Disconnected : status;
                // Passed the raw input rather than the mapped text. For that reason, input
                // Disconnected itself falls to the default Standby icon, unlike input
                // NotConnected.
                CommStatusIcon = GetCommStatusIcon(status);

                // Each check compares the value stored so far and replaces a matching constant
                // with its localized text. A value that matches none of them, such as Dataset or
                // Device, stays on screen as the raw constant.
                if (CommunicationStatus.Equals(CommunicationStatusConst.Connected))
                {
                    CommunicationStatus = status = _Resources.GetString("Res_Connected");
                }

                if (CommunicationStatus.Equals(CommunicationStatusConst.Disconnected))
                {
                    CommunicationStatus = status = _Resources.GetString("Res_Disconnected");
                }

                if (CommunicationStatus.Equals(CommunicationStatusConst.Aborted))
                {
                    CommunicationStatus = status = _Resources.GetString("Res_Aborted");
                }

                if (CommunicationStatus.Equals(CommunicationStatusConst.Disturbed))
                {
                    CommunicationStatus = status = _Resources.GetString("Res_Disturbed");
                }

                if (CommunicationStatus.Equals(CommunicationStatusConst.InvalidDevice))
                {
                    CommunicationStatus = status = _Resources.GetString("Res_InvalidDevice");
                }

                if (CommunicationStatus.Equals(CommunicationStatusConst.NotConnected))
                {
                    CommunicationStatus = status = _Resources.GetString("Res_NotConnected");
                }

                if (CommunicationStatus.Equals(CommunicationStatusConst.Standby))
                {
                    CommunicationStatus = status = _Resources.GetString("Res_Standby");
                }

                if (CommunicationStatus.Equals(CommunicationStatusConst.Connecting))
                {
                    CommunicationStatus = status = _Resources.GetString("Res_Connecting");
                }

                if (CommunicationStatus.Equals(CommunicationStatusConst.Disconnecting))
                {
                    CommunicationStatus = status = _Resources.GetString("Res_Disconnecting");
                }

                if (CommunicationStatus.Equals(CommunicationStatusConst.Checking))
                {
                    CommunicationStatus = status = _Resources.GetString("Res_Checking");
                }
            }
            else
            {
                // Posted asynchronously with the original input, and rerun on the dispatcher's
                // thread where CheckAccess succeeds.
                _Dispatcher.BeginInvoke(new Action(() => { UpdateCommunicationStatus(status); }));
            }
        }

        /// <summary>
        /// Any state other than AllDataLoaded, including null, shows the dataset-unequal icon, and
        /// AllDataLoaded clears it. The tooltip text comes from GetDtmDatasetString.
        /// </summary>
        public void UpdateDtmDatasetState(string state)
        {
            if (_Dispatcher.CheckAccess())
            {
                InstanceDataSetState = (state != DtmDataState.AllDataLoaded ? new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/DataSetUnequalDevice.ico")) : null);

                DtmDataSetTooltip = GetDtmDatasetString(state);
            }
            else
            {
                _Dispatcher.BeginInvoke(new Action(() => { UpdateDtmDatasetState(state); })); 
            }
        }

        /// <summary>
        /// The recognized values are Dataset, Datasetlocked, Device and Datasetunlocked. Null or
        /// empty input is ignored.
        /// </summary>
        public void UpdateDataSourceState(string datasourceState)
        {
            if (string.IsNullOrEmpty(datasourceState))
            {
                return;
            }

            if (_Dispatcher.CheckAccess())
            {
                // The raw value is stored first, so an unrecognized value keeps its own text while
                // the icon stays as it was.
                DataSourceStatus = datasourceState;
                if (datasourceState.Equals(CommunicationStatusConst.Dataset))
                {
                    DatasourceState = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/database.ico"));
                    DataSourceStatus = _Resources.GetString("Res_DataSet");
                }
                else if (datasourceState.Equals("Datasetlocked"))
                {
                    DatasourceState = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/Locked.ico"));
                    // The locked icon is used in both cases. The text says device locked or
                    // dataset locked depending on whether the DTM is connected when this runs.
                    DataSourceStatus = _DtmInfo.StateMachine == DTMState.DTMStateConnected ? _Resources.GetString("Res_Devicesetlocked") : _Resources.GetString("Res_Datasetlocked");
                }
                else if (datasourceState.Equals(CommunicationStatusConst.Device))
                {
                    DatasourceState = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/device.ico"));
                    DataSourceStatus = _Resources.GetString("Res_Device");
                }
                else if (datasourceState.Equals("Datasetunlocked"))
                {
                    // Unlocking restores the icon for the current connection state. The text is
                    // the unlocalized Device or Dataset constant, unlike the Dataset and Device
                    // branches above, which use localized texts.
                    DatasourceState = _DtmInfo.StateMachine == DTMState.DTMStateConnected
                        ? new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/device.ico"))
                        : new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/database.ico"));
                    DataSourceStatus = _DtmInfo.StateMachine == DTMState.DTMStateConnected ? CommunicationStatusConst.Device : CommunicationStatusConst.Dataset;
                }
            }
            else
            {
                _Dispatcher.BeginInvoke(new Action(() => { UpdateDataSourceState(datasourceState); }));
            }
        }

        /// <summary>
        /// Health codes 0 to 5 each select an icon and a tooltip, and -1 or any other value means
        /// not supported. For example, 4 gives the maintenance-required icon with the
        /// Res_MaintenanceRequired text.
        /// </summary>
        public void UpdateDeviceStatus(int status)
        {
            if (_Dispatcher.CheckAccess())
            {
                switch (status)
                {
                    // Uses the same passive icon as the not-supported case but has its own
                    // intermediate text.
                    case 0:
                        DeviceHealth = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/device diagnosis passiv.ico"));
                        DeviceHealthTooltip = _Resources.GetString("Res_Intermediate");
                        break;
                    case 1:
                        DeviceHealth = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/device failure.ico"));
                        DeviceHealthTooltip = _Resources.GetString("Res_Failure");
                        break;
                    case 2:
                        DeviceHealth = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/device under test.ico"));
                        DeviceHealthTooltip = _Resources.GetString("Res_FunctionCheck");
                        break;
                    case 3:
                        DeviceHealth = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/device off specification.ico"));
                        DeviceHealthTooltip = _Resources.GetString("Res_OutofSpecification");

                        break;
                    case 4:
                        DeviceHealth = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/device maintenance required.ico"));
                        DeviceHealthTooltip = _Resources.GetString("Res_MaintenanceRequired");

                        break;
                    case 5:
                        DeviceHealth = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/device ok.ico"));
                        DeviceHealthTooltip = _Resources.GetString("Res_Good");

                        break;
                    case -1://NotSupported or nothing
                    default:
                        DeviceHealth = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/device diagnosis passiv.ico"));
                        DeviceHealthTooltip = _Resources.GetString("Res_NotSupported");
                        break;
                }
            }
            else
            {
                _Dispatcher.BeginInvoke(new Action(() => { UpdateDeviceStatus(status); }));
            }
        }
        /// <summary>
        /// Compares raw CommunicationStatusConst values before any localization. InvalidDevice and
        /// Aborted share one icon, as do Checking and Connecting.
        /// </summary>
        private ImageSource GetCommStatusIcon(string status)
        {
            ImageSource uriSource;

            switch (status)
            {
                case CommunicationStatusConst.Connected:
                    uriSource = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/Connected.ico"));
                    break;
                case CommunicationStatusConst.NotConnected:
                    uriSource = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/Disconnected.ico"));
                    break;

                case CommunicationStatusConst.InvalidDevice:
                case CommunicationStatusConst.Aborted:
                    uriSource = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/DisconnectedDisturbed.ico"));
                    break;
                case CommunicationStatusConst.Checking:
                case CommunicationStatusConst.Connecting:
                    uriSource = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/Connecting.ico"));
                    break;
                case CommunicationStatusConst.Disconnecting:
                    uriSource = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/Disconnecting.ico"));
                    break;

                case CommunicationStatusConst.Standby:
                    uriSource = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/Standby.ico"));
                    break;

                // Disturbed, Disconnected and any unknown value land here and get the Standby
                // icon.
                default:
                    uriSource = new BitmapImage(new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;component/Resources/Standby.ico"));
                    break;
            }

            return uriSource;
        }

        /// <summary>
        /// Maps a DTM data state string to tooltip text. An unknown state gets the same
        /// initial-data text as "default".
        /// </summary>
        private string GetDtmDatasetString(string state)
        {
            switch (state)
            {
                case "default":
                    return _Resources.GetString("Res_InitialData");
                case "validModified":
                    return _Resources.GetString("Res_ValidModified");
                case "invalidModified":
                    return _Resources.GetString("Res_InvalidModified");
                case DtmDataState.AllDataLoaded:
                    return _Resources.GetString("Res_AllDataLoaded");
                case "zombie":
                    return _Resources.GetString("Res_Zombie");
                default:
                    return _Resources.GetString("Res_InitialData");
            }
        }

        /// <summary>
        /// Matching is case-sensitive. "Administrator" is the only capitalized case, and any
        /// unmatched value also gets the administrator text.
        /// </summary>
        private string GetUserLevel(string value)
        {
            switch (value)
            {
                case "planningEngineer":
                    return _Resources.GetString("Res_PlanningEngineer");
                case "operator":
                    return _Resources.GetString("Res_Operator");
                case "observer":
                    return _Resources.GetString("Res_Observer");
                case "maintenance":
                    return _Resources.GetString("Res_Maintenance");
                case "Administrator":
                    return _Resources.GetString("Res_Administrator");
                default:
                    return _Resources.GetString("Res_Administrator");
            }
        }
        #endregion

        #region IDisposable Support

        /// <summary>
        /// Removes both event subscriptions so the manager and the context no longer reference this
        /// view model. A second call finds those fields null and skips them.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool isDisposable)
        {
            if (isDisposable)
            {
                if (_EditContextManager != null)
                {
                    _EditContextManager.ActiveEditContextChanged -= ActiveEditContextChanged;
                    _EditContextManager = null;
                }

                if (_ActiveEditContext != null)
                {
                    _ActiveEditContext.Changed -= OnEditContextChanged;
                    _ActiveEditContext = null;
                }

                // Cleared through the setters so bound views receive PropertyChanged and drop the
                // images. The string properties keep their last text.
                CommStatusIcon = null;
                ChangesInDevice = null;
                DirectMode = null;
                DeviceHealth = null;
                InstanceDataSetState = null;
                DatasourceState = null;           

                // The Update methods read _Dispatcher without a null check, so they are not to be
                // called after this point.
                _DtmInfo = null;
                _Dispatcher = null;
            }
        }
        #endregion
    }
}
