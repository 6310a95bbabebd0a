/*
 * Builds a read-only About panel for the KGP5000 HART DTM, showing DTM and device details,
 * localized labels, a theme and optional icons from the installed package. The constructor picks a
 * string table from the DTM language and reads the package instance info from the UI connector. It
 * then merges a theme, points bindings at the control itself, builds the XAML and fills the labels
 * and identification header in OnLoadDeviceDetail. The IDeviceUIView members do no work. Closing
 * is signalled through the Close event, which OnCancel raises and Dispose clears.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Reflection;
using System.ComponentModel;

using uDTM.Core2;
using uDTM.Common;

using uFdiDtm.Common;
using uFdiDtm.DataContracts;
using uFdiDtm.DeviceUI;

using KGP5000HARTDTM.Ui.ViewModel;
using KGP5000HARTDTM.Ui;
using uFdiDtm.DeviceUI.ViewModel;
using System.Windows.Media.Animation;

namespace KGP5000HARTDTM.Ui.View
{
    /// <summary>
    /// AboutView
    /// </summary>
    public partial class AboutView : UserControl, IDeviceUIView, IDisposable, INotifyPropertyChanged
    {
        #region private data members

        /// <summary>
        /// Backing field for IdentificationHeader. OnLoadDeviceDetail creates it once the XAML is
        /// built, and Dispose sets it back to null.
        /// </summary>
        private DeviceIdentificationHeaderViewModel _IdentificationHeader;

        /// <summary>
        /// uDTM UiConnector Object holds methods to communicate DTM and UI module
        /// </summary>
        protected IUDtmUIConnector2 _UDTMUIConnector;

        /// <summary>
        /// Used to store the URL of the ManufacturerLogo
        /// </summary>
        string _ManufacturerLogo;

        /// <summary>
        /// Used to store the URL of the Device Logo
        /// </summary>
        string _DeviceLogo;

        /// <summary>
        /// Used to store the URL of the DeviceInfo Icon
        /// </summary>
        string _DeviceInfoIcon;

        /// <summary>
        /// Dispose disposes and clears this handler when it is set.
        /// </summary>
        UiDmsHandler _UiDmsHandler;

        /// <summary>
        /// Used to get string resource in Strings.Resx file.
        /// </summary>
        readonly string _CloseText;

        /// <summary>
        /// Used to hold the resource manager
        /// </summary>
        ResourceManager _Resources;

        /// <summary>
        /// Used to Hold IdentificationDevice Name
        /// </summary>
        string _IdentificationDeviceName;

        /// <summary>
        /// Used to Hold IdentificationDescription
        /// </summary>
        string _IdentificationDescription;

        /// <summary>
        /// Used to log message
        /// </summary>
        //Object for Log
        ILogger _Log;

        /// <summary>
        /// Dtm Information
        /// </summary>
        uDTMBase.Common.DtmInfo _DtmInfo;

        /// <summary>
        /// Event to Close the View.
        /// </summary>
        CloseEventDelegate _OnClose;

        #endregion

        #region Public Properties

        /// <summary>
        /// IdentificationHeader could be a valuable source of information in addition to the DeviceInfoIcon.
        /// Also has the app. responsibility to display, what's reported for the Identification
        /// from a device parameter
        /// </summary>
        public DeviceIdentificationHeaderViewModel IdentificationHeader
        {
            get { return _IdentificationHeader; }
            set { _IdentificationHeader = value; }
        }

        /// <summary>
        /// DeviceInfoIcon URL represented by string, if set this icon replaces the one
        /// that may be displayed in the DeviceInfo (e.g DTMInfo) area of the AboutView
        /// dialog. If provided then the icon referenced here must be contained inside the
        /// DTM package as a resource.
        /// </summary>
        public string DeviceInfoIcon
        {
            get { return _DeviceInfoIcon; }
            set { _DeviceInfoIcon = value; }
        }

        /// <summary>
        /// Raised only by the IdentificationDeviceName and IdentificationDescription setters, so
        /// XAML bindings to those two properties refresh after the constructor assigns them.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// IView
        /// Close
        /// </summary>
        public event CloseEventDelegate Close
        {
            // Subscribers are kept in _OnClose so that OnCancel can invoke them and Dispose can
            // drop them all at once.
            add { _OnClose += value; }
            remove { _OnClose -= value; }
        }

        /// <summary>
        /// Gets the close text.
        /// </summary>
        public string CloseText
        {
            // Read-only. The value is fixed in the constructor from "Res_Close" in the string
            // table chosen for the DTM language, so a later culture change does not alter it.
            get { return _CloseText; }
        }

        /// <summary>
        /// Property for Idenfication of Device Name.
        /// </summary>
        ///
        public string IdentificationDeviceName
        {
            get
            {
                return _IdentificationDeviceName;
            }
            set
            {
                // The value is stored and the change is announced every time, even when the new
                // value equals the old one.
                _IdentificationDeviceName = value;
                OnPropertyChanged("IdentificationDeviceName");
            }
        }

        /// <summary>
        /// Property For Idenfication of  Description.
        /// </summary>
        public string IdentificationDescription
        {
            get
            {
                return _IdentificationDescription;
            }
            set
            {
                _IdentificationDescription = value;
                OnPropertyChanged("IdentificationDescription");
            }
        }
        private string _InvokeId = string.Empty;

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="AboutView"/>
        /// class.
        /// </summary>
        /// <param name="dtmInfo">DTM information.</param>
        /// <param name="log">Object for ILogger</param>
        public AboutView(ILogger log, uDTMBase.Common.DtmInfo dtmInfo, uDTM.Core2.IUDtmUIConnector2 dtmUIConnector)
        {
            //Get Resource Data.
            _Resources = GetResourceManager(CultureInfo.GetCultureInfo((int)dtmInfo.LanguageID));
            // The string table must be chosen before this lookup. Every caption set later in
            // OnLoadDeviceDetail reads from the same _Resources.
            _CloseText = _Resources.GetString("Res_Close");
            _DtmInfo = dtmInfo;

            _Log = log;

            // When a logger is present and this string is null or empty, the error is logged and
            // the constructor returns before the theme and InitializeComponent, so the control has
            // no XAML content.
            string packageInstanceInfo = dtmUIConnector.GetPackageInstanceInfo();
            if (String.IsNullOrEmpty(packageInstanceInfo) && _Log != null)
            {
                _Log.Error("DeviceUiHost::BeginLoadDeviceUI:Failed to initialize the view, PackageInstanceInfo is null or invalid");
                return;
            }

            // The package info supplies CatalogItem.PackageId, which names the folder searched for
            // icons, and InstanceInfo, which carries the license type.
            PackageInfo packageInfo = Utility.DataContractSerializer<PackageInfo>.Deserialize(packageInstanceInfo, null);
            if (packageInfo == null && _Log != null)
            {
                _Log.Error("DeviceUiHost::BeginLoadDeviceUI:Failed to initialize the view, unbale to deserialize PackageInstanceInfo");
                return;
            }

            try
            {
                string[] themefile = { };
                string themePath = string.Empty;

                // Theme lookup is relative to the folder of the running assembly, in a "Theme"
                // subfolder beside it.
                string targetDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                if (Directory.Exists(Path.Combine(targetDirectory, "Theme")))
                {
                    themefile = Directory.GetFiles(Path.Combine(targetDirectory, "Theme\\"));

                    if (themefile.Count<string>() != 0)
                    {
                        // Takes the first file whose extension is exactly ".xaml"; the comparison
                        // is case-sensitive, so a file ending in ".XAML" is passed over. If the
                        // folder has files but none match, nothing is merged and the existing
                        // resources stay as they are.
                        themePath = themefile.Where<string>(package => Path.GetExtension(package).Equals(".xaml")).FirstOrDefault<string>();

                        if (!string.IsNullOrEmpty(themePath))
                        {
                            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(themePath, UriKind.Absolute) });
                        }
                    }
                    else
                    {
                        // An empty Theme folder is handled like a missing one: local resources are
                        // cleared and the built-in StandardTheme is merged from the UI assembly.
                        this.Resources.Clear();
                        this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;Component/Theme/StandardTheme.xaml") });
                    }
                }
                else
                {
                    this.Resources.Clear();
                    this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri("pack://application:,,,/KGP5000HARTDTM.Ui;Component/Theme/StandardTheme.xaml") });
                }
                // Bindings in the XAML resolve against this control's own properties, such as
                // CloseText, DeviceInfoIcon and the identification properties.
                this.DataContext = this;

                string targetPath = System.IO.Path.Combine(_DtmInfo.AppDataPath, "Package");
                // Looks for the icon in AppDataPath\Package\<PackageId>\Resources. Device.png is
                // preferred over Device.jpg, and if neither exists DeviceInfoIcon stays null.
                if (File.Exists(Path.Combine(targetPath, packageInfo.CatalogItem.PackageId + "\\\\Resources\\\\Device.png")))
                {
                    this.DeviceInfoIcon = Path.Combine(targetPath, packageInfo.CatalogItem.PackageId + "\\\\Resources\\\\Device.png");
                }
                else if (File.Exists(Path.Combine(targetPath, packageInfo.CatalogItem.PackageId + "\\\\Resources\\\\Device.jpg")))
                {
                    this.DeviceInfoIcon = Path.Combine(targetPath, packageInfo.CatalogItem.PackageId + "\\\\Resources\\\\Device.jpg");
                }
                //Initialize the Component of About dialog.
                InitializeComponent();

                //Load Device details
                OnLoadDeviceDetail(dtmInfo, packageInfo);

            }
            catch (Exception ex)
            {
                // Any failure in theme loading, XAML building or detail loading ends up here and
                // is logged. The control may then be left partly initialized.
                _Log.Exception($"AboutView::Error in loading Theme File: {ex.Message} ", ex);
            }
        }

        /// <summary>
        /// Maps the culture to a string table by exact culture name. Only eight names are listed,
        /// so a neighbour such as "en-GB" or "de-AT" falls through to the English table at the end.
        /// </summary>
        private ResourceManager GetResourceManager(CultureInfo culture)
        {
            if (culture.Name == "en-US")
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-EN", typeof(AboutView).Assembly);
            if (culture.Name == "ru-RU")
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-RU", typeof(AboutView).Assembly);
            if (culture.Name == "zh-CN")
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-ZH", typeof(AboutView).Assembly);
            if (culture.Name == "fr-FR")
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-FR", typeof(AboutView).Assembly);
            if (culture.Name == "de-DE")
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-DE", typeof(AboutView).Assembly);
            if (culture.Name == "es-ES")
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-ES", typeof(AboutView).Assembly);
            if (culture.Name == "it-IT")
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-IT", typeof(AboutView).Assembly);
            if (culture.Name == "ja-JP")
                return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-JA", typeof(AboutView).Assembly);

            // Fallback for every culture not matched above.
            return new ResourceManager("KGP5000HARTDTM.Ui.Resources.Strings.Resources-EN", typeof(AboutView).Assembly);
        }

        /// <summary>
        /// Sets captions first, then values, then the identification header. It needs
        /// InitializeComponent to have run, because it writes to the named XAML elements directly.
        /// </summary>
        private void OnLoadDeviceDetail(uDTMBase.Common.DtmInfo dtmInfo, PackageInfo packageInfo)
        {
            //Load Resource
            grp_DTMInformation.Header = _Resources.GetString("Res_DTM_Information");
            grp_DeviceInformation.Header = _Resources.GetString("Res_Device_Information");
            // Vendor and Date captions appear twice: once in the device group and again as
            // txt_DtmVendor and txt_DtmDate in the DTM group.
            txt_Vendor.Text = _Resources.GetString("Res_Vendor");
            txt_DtmVersion.Text = _Resources.GetString("Res_DTM_Version");
            txt_Date.Text = _Resources.GetString("Res_Date");
            txt_FDTVersion.Text = _Resources.GetString("Res_FDT_Version");
            txt_DeviceName.Text = _Resources.GetString("Res_Device_Name");
            tb_Version.Text = _Resources.GetString("Res_Version");
            txt_DtmVendor.Text = _Resources.GetString("Res_Vendor");
            txt_DtmDate.Text = _Resources.GetString("Res_Date");
            // Uses the notifying setters rather than element names, so these two captions reach
            // the view through data binding.
            this.IdentificationDeviceName = _Resources.GetString("Res_Device_Name");
            this.IdentificationDescription = _Resources.GetString("Res_Description");

            //Load Package Information.
            tb_DeviceName.Text = "KGP5000";
            tb_Vendor.Text = dtmInfo.VendorName;
            tb_Date.Text = dtmInfo.Date.ToString("2025-07-04");
            tb_DeviceVersion.Text = dtmInfo.Version.ToString();

            tb_DtmVendorName.Text = dtmInfo.VendorName;
            tb_DtmDate.Text = dtmInfo.Date.ToString("2025-07-04");
            tb_DtmVersion.Text = "2.0.0";
            tb_FdtVersion.Text = "1.2";


            //Set IdentificationHeaderViewModel
            if (dtmInfo != null)
            {
                // A fresh header view model is created on each call. The IdentificationHeader
                // setter raises no PropertyChanged.
                IdentificationHeader = new DeviceIdentificationHeaderViewModel();
                IdentificationHeader.DeviceName = "KGP5000";
                IdentificationHeader.Description = dtmInfo.Descriptor;
                // The trailing separator in targetpath lets the format strings below add
                // "<PackageId>\Resources\..." directly, giving
                // AppDataPath\Package\<PackageId>\Resources\Device.ico.
                string targetpath = System.IO.Path.Combine(_DtmInfo.AppDataPath, @"Package\");
                // Only a .ico file is tried for the device icon. If it is missing, DeviceIcon
                // stays unset.
                if (File.Exists(string.Format(@"{0}{1}\Resources\Device.ico", targetpath, packageInfo.CatalogItem.PackageId)))
                {
                    IdentificationHeader.DeviceIcon = string.Format(@"{0}{1}\Resources\Device.ico", targetpath, packageInfo.CatalogItem.PackageId);
                }

                // As with the device picture, the .png manufacturer logo wins over the .jpg one.
                if (File.Exists(string.Format(@"{0}{1}\Resources\Manufacturer.png", targetpath, packageInfo.CatalogItem.PackageId)))
                {
                    IdentificationHeader.ManufactureIcon = string.Format(@"{0}{1}\Resources\Manufacturer.png", targetpath, packageInfo.CatalogItem.PackageId);
                }
                else if (File.Exists(string.Format(@"{0}{1}\Resources\Manufacturer.jpg", targetpath, packageInfo.CatalogItem.PackageId)))
                {
                    IdentificationHeader.ManufactureIcon = string.Format(@"{0}{1}\Resources\Manufacturer.jpg", targetpath, packageInfo.CatalogItem.PackageId);
                }
                if (packageInfo != null && packageInfo.InstanceInfo != null)
                {
                    // Copied only when instance info exists. Otherwise LicenseType keeps the view
                    // model's own initial value.
                    IdentificationHeader.LicenseType = packageInfo.InstanceInfo.LicenseType;
                }
                //If LicenseType is Trial, show the Trail symbol
                if ((packageInfo?.InstanceInfo?.LicenseType ?? uDTM.Common.LicenseType.Trail) == uDTM.Common.LicenseType.Trail)
                {
                    // The ?? above treats missing package or instance info as Trail, so the trial
                    // marker also appears whenever no license type is known.
                    TrailLicenseStack.Visibility = Visibility.Visible;
                }
            }
            _Log.Info("AboutView (-) OnLoadDeviceDetail");
        }

        #region IDeviceUIView Members

        /// <summary>
        /// IDeviceUIView
        /// Initialize
        /// </summary>
        public bool Initialize()
        {
            // Has nothing to set up here, because the constructor has already built the view, and
            // it reports success to the host.
            return true;
        }

        /// <summary>
        /// IDeviceUIView
        /// OnOnlineStateChanged
        /// </summary>
        public void OnOnlineStateChanged(bool state)
        {
            // The panel shows only static package and DTM data, so online or offline changes are
            // ignored.
            return;
        }


        /// <summary>
        /// IDeviceUIView
        /// Refresh
        /// </summary>
        public void Refresh()
        {
            return;
        }


        /// <summary>
        /// IDeviceUIView
        /// PrepareToRelease
        /// </summary>
        public bool PrepareToRelease()
        {
            // Holds no pending edits or device work, so it always lets the host release it.
            return true;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected void Dispose(bool isDisposable)
        {
            // Only the explicit Dispose path passes true. Called with false, this method does
            // nothing.
            if (isDisposable)
            {
                //Dispose resource.
                if (this.Img_Device != null)
                {
                    if (this.Img_Device.Source != null)
                    {
                        // Detaches the image source before dropping the element reference, so the
                        // control no longer holds the loaded picture.
                        this.Img_Device.Source = null;
                    }
                    this.Img_Device = null;
                }

                if (_UiDmsHandler != null)
                {
                    _UiDmsHandler.Dispose();
                    _UiDmsHandler = null;
                }

                _IdentificationHeader = null;
                _UDTMUIConnector = null;
                _DtmInfo = null;
                // Removes every Close subscriber at once, so a cancel click after disposal raises
                // nothing.
                _OnClose = null;
                // _Log is null from here on, so anything run after Dispose must not log through
                // it.
                _Log = null;

            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Hanndled the cancel button event.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Routed event args</param>
        private void OnCancel(object sender, RoutedEventArgs e)
        {
            // With no subscriber the click does nothing. Otherwise each subscriber is called with
            // no arguments to close the view.
            if (_OnClose != null)
            {
                _OnClose();
            }
        }
    }
}
