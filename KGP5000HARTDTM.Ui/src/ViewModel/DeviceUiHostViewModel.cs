/*
 * View model for the KGP5000 device UI host window, built on the shared device UI host base class.
 * The constructor picks a localized resource set from the DTM language, reads the button and label
 * texts once, builds the identification header from package and DTM data plus optional icon files,
 * and creates the status bar view model last. Apply and revert commands are created lazily on
 * first read and share the base class's dispatcher, edit context manager and logger. Disposal
 * releases the commands and the status bar before handing over to the base class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using uFdiDtm.DataContracts;
using uFdiDtm.DataContracts.PackageInstanceManagement;
using KGP5000HARTDTM.Ui;
using uFdiDtm.Common;
using System.Windows.Threading;
using uDTM.Common;
using LicenseType = uDTM.Common.LicenseType;
using System.Windows.Input;
using KGP5000HARTDTM.Ui.ViewModel.Commands;
using uDTMBase.Common;
using uFdiDtm.DeviceUI.ViewModel;
using uFdiDtm.DeviceUI;
using System.Globalization;
using System.Resources;
using System.IO;
using System.Windows;

namespace KGP5000HARTDTM.Ui.ViewModel
{
    public class DeviceUiHostViewModel : DeviceUiHostViewModelBase
    {
        #region Vars
        private ICommand _ApplyCommand;
        private ICommand _RevertCommand;
        /// <summary>
        /// Kept so the constructor can read the language and app data path after the base
        /// constructor runs.
        /// </summary>
        private DtmInfo _DtmInfo;
        private bool _IsNavigationPinned;
        private bool _IsNavigationUnpinned;
        private string _MenuName;
        /// <summary>
        /// Readonly texts are filled once from the resource set in the constructor and never change
        /// afterwards, so the view gets no change notification for them.
        /// </summary>
        private readonly string _RevertText;
        private readonly string _ApplyText;
        private readonly string _CancelText;
        private readonly string _CloseText;
        /// <summary>
        /// Resource set chosen by GetResourceManager, also passed to the status bar view model.
        /// </summary>
        private ResourceManager _Resources;




        private string _IdentificationDeviceName;
        private string _IdentificationDescription;
        #endregion

        #region Properties
       
        private DeviceIdentificationHeaderViewModel _IdentificationHeader;

        /// <summary>
        /// Every setter in this region raises PropertyChanged on each assignment, even when the
        /// value is unchanged.
        /// </summary>
        public DeviceIdentificationHeaderViewModel IdentificationHeader
        {
            get { return _IdentificationHeader; }
            set
            {
                _IdentificationHeader = value;
                OnPropertyChanged("IdentificationHeader");
            }
        }

        private FdtStatusBarViewModel _FdtStatusBarViewModel;

        public FdtStatusBarViewModel FdtStatusBarViewModel
        {
            get { return _FdtStatusBarViewModel; }
            set
            {
                _FdtStatusBarViewModel = value;
                OnPropertyChanged("FdtStatusBarViewModel");
            }
        }
        /// <summary>
        /// Pinned and unpinned are separate flags: setting one does not update the other. They
        /// start as true and false.
        /// </summary>
        public bool IsNavigationPinned
        {
            get { return _IsNavigationPinned; }
            set
            {
                _IsNavigationPinned = value;
                OnPropertyChanged("IsNavigationPinned");
            }
        }


        public bool IsNavigationUnpinned
        {
            get { return _IsNavigationUnpinned; }
            set
            {
                _IsNavigationUnpinned = value;
                OnPropertyChanged("IsNavigationUnpinned");
            }
        }



        public string MenuName
        {
            get { return _MenuName; }
            set
            {
                _MenuName = value;
                OnPropertyChanged("MenuName");
            }
        }

        public string RevertText
        {
            get { return _RevertText; }
        }
        public string ApplyText
        {
            get { return _ApplyText; }
        }

        public string CancelText
        {
            get { return _CancelText; }
        }
        public string CloseText
        {
            get { return _CloseText; }
        }

        

        
        public string IdentificationDeviceName
        {
            get { return _IdentificationDeviceName; }
            set
            {
                _IdentificationDeviceName = value;
                OnPropertyChanged("IdentificationDeviceName");
            }
        }


        public string IdentificationDescription
        {
            get { return _IdentificationDescription; }
            set
            {
                _IdentificationDescription = value;
                OnPropertyChanged("IdentificationDescription");
            }
        }


        #endregion

        #region Constructor
        /// <summary>
        /// dtmInfo is dereferenced without a null check, so it must not be null. packageInfo may be
        /// null: the header then gets empty vendor and version and the default license type, and
        /// only the icon lookup below still runs.
        /// </summary>
        public DeviceUiHostViewModel(IUiDmsHandler uiDmsHandler, PackageInfo packageInfo, DtmInfo dtmInfo, Dispatcher dispatcher, List<EntryPoint> rootMenuList, ILogger log)
            : base(uiDmsHandler, packageInfo, dispatcher, rootMenuList, log)
        {
           

            // Fields are assigned directly here, so no PropertyChanged is raised for them, unlike
            // MenuName below, which goes through its setter.
            _IsNavigationPinned = true;
            _MenuName = string.Empty;
            _DtmInfo = dtmInfo;

            // LanguageID is used as a culture identifier; for example 1033 gives "en-US" and so
            // the English set. An identifier that is not a valid culture makes GetCultureInfo
            // throw CultureNotFoundException, which stops construction.
            _Resources = GetResourceManager(CultureInfo.GetCultureInfo((int)dtmInfo.LanguageID));   //Resource 获取

            // ResourceManager.GetString returns null for a key the resource set does not contain,
            // so a missing key leaves that text null.
            _ApplyText = _Resources.GetString("Res_Apply");
            _CloseText = _Resources.GetString("Res_Close");
            _RevertText = _Resources.GetString("Res_Revert");
            _CancelText = _Resources.GetString("Res_Cancel");
            _IdentificationDescription = _Resources.GetString("Res_Description");
            _IdentificationDeviceName = _Resources.GetString("Res_Device_Name");
            MenuName = _Resources.GetString("Res_Navigation_Menu");
            // The device name is fixed and not localized. Vendor and version come from the catalog
            // item, and the license type is cast from the instance info.
            IdentificationHeader = new DeviceIdentificationHeaderViewModel()
            {
                DeviceName = "KGP5000",
                Description = dtmInfo.Descriptor,
                Vendor = _PackageInfo == null ? string.Empty : _PackageInfo.CatalogItem == null ? string.Empty : _PackageInfo.CatalogItem.ManufacturerName,
                Version = _PackageInfo == null ? string.Empty : _PackageInfo.CatalogItem == null ? string.Empty : _PackageInfo.CatalogItem.Version,
                LicenseType = _PackageInfo == null ? default(LicenseType) : _PackageInfo.InstanceInfo == null ? default(LicenseType) : (LicenseType)_PackageInfo.InstanceInfo.LicenseType
            };
            // The trailing backslash lets the format strings below join path and package id
            // directly: an app data path A and package id P give A\Package\P\Resources\Device.ico.
            _PackagePath = Path.Combine(_DtmInfo.AppDataPath, @"Package\");

            // An icon is only assigned when its file exists, so the header never points at a
            // missing file. Without a catalog item the package id is empty, and only icons right
            // under Package\Resources are found.
            if (File.Exists(string.Format(@"{0}{1}\Resources\Device.ico", _PackagePath, packageInfo?.CatalogItem?.PackageId)))
            {
                IdentificationHeader.DeviceIcon = string.Format(@"{0}{1}\Resources\Device.ico", _PackagePath, packageInfo?.CatalogItem?.PackageId);
            }
            if (File.Exists(string.Format(@"{0}{1}\Resources\Manufacturer.png", _PackagePath, packageInfo?.CatalogItem?.PackageId)))
            {
                // The PNG manufacturer icon is preferred, and the JPG one is checked only when no
                // PNG exists. With neither file the icon stays unset.
                IdentificationHeader.ManufactureIcon = string.Format(@"{0}{1}\Resources\Manufacturer.png", _PackagePath, packageInfo?.CatalogItem?.PackageId);
            }
            else if (File.Exists(string.Format(@"{0}{1}\Resources\Manufacturer.jpg", _PackagePath, packageInfo?.CatalogItem?.PackageId)))
            {
                IdentificationHeader.ManufactureIcon = string.Format(@"{0}{1}\Resources\Manufacturer.jpg", _PackagePath, packageInfo?.CatalogItem?.PackageId);
            }
            

            // Runs after the header and icons are set, with the same language identifier used to
            // pick the resource set.
            Initialize((int)_DtmInfo.LanguageID);  //初始化多语言
            
            // Built last so it gets the chosen resource set and the edit context manager that the
            // base constructor set up.
            this.FdtStatusBarViewModel = new FdtStatusBarViewModel(_DtmInfo, _Resources, _Dispatcher, base.EditContextManager);
        }
        #endregion

        /// <summary>
        /// Compares the exact culture name against eight supported cultures. Any other name, such
        /// as "en-GB" or "de-AT", falls through to the English set, as "en-US" does.
        /// </summary>
        private ResourceManager GetResourceManager(CultureInfo culture)                  //多语言
        {
            if (culture.Name == "en-US")
            {
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-EN", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "ru-RU")
            {
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-RU", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "zh-CN")
            {
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-ZH", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "fr-FR")
            {
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-FR", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "de-DE")
            {
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-DE", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "ja-JP")
            {
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-JA", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "es-ES")
            {
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-ES", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "it-IT")
            {
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-IT", typeof(DeviceUiHostViewModel).Assembly);
            }
            else
            {
                // Fallback for every unlisted culture, so a resource manager is always returned.
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-EN", typeof(DeviceUiHostViewModel).Assembly);
            }

        }


        /// <summary>
        /// Created on first read and cached, so every binding shares one command instance. If it is
        /// never read, the field stays null and disposal skips it.
        /// </summary>
        public ICommand RevertCommnad
        {
            get
            {
                if (_RevertCommand == null)
                    _RevertCommand = new RevertCommand(_Dispatcher, _EditContextManager, _Log);
                return _RevertCommand;
            }
        }


        /// <summary>
        /// Same lazy caching as the revert command, with the same dispatcher, edit context manager
        /// and logger.
        /// </summary>
        public ICommand ApplyCommnad
        {
            get
            {
                if (_ApplyCommand == null)
                    _ApplyCommand = new ApplyCommand(_Dispatcher, _EditContextManager, _Log);
                return _ApplyCommand;
            }
        }

        /// <summary>
        /// Passes the dialog request to the DMS handler and returns whatever result it gives.
        /// </summary>
        public override MessageBoxResult ShowMessageBox(string title, string messageBoxText, MessageBoxImage icon, MessageBoxButton buttons)
        {
            return _UiDmsHandler.ShowUserDialog(title, messageBoxText, icon, buttons);
        }

        #region Dispose
        protected override void OnDispose(bool isDisposable)
        {

            // Owned objects are released only on an explicit dispose. The base class is called in
            // both cases.
            if (isDisposable)
            {
                // Each reference is cleared after disposal, so a second call does not dispose the
                // same command twice.
                if (_ApplyCommand != null)
                {
                    (_ApplyCommand as ApplyCommand).Dispose();
                    _ApplyCommand = null;
                }

                if (_RevertCommand != null)
                {
                    (_RevertCommand as RevertCommand).Dispose();
                    _RevertCommand = null;
                }
                

                if (this.FdtStatusBarViewModel != null)
                {
                    this.FdtStatusBarViewModel.Dispose();
                    // Clearing it through the property raises PropertyChanged, so bound views see
                    // the status bar removed.
                    this.FdtStatusBarViewModel = null;
                }
            }
            // Called last, so the base class still holds its dispatcher and edit context manager
            // while the owned objects above are disposed.
            base.OnDispose(isDisposable);
        }
        #endregion
    }
}
