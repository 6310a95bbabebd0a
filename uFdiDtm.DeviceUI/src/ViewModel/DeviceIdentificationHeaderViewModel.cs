/*
 * Holds the identification header's values for data binding. Each setter stores the value and
 * raises PropertyChanged with the property's name, even when the value has not changed.
 */
using uDTM.Common;

namespace uFdiDtm.DeviceUI.ViewModel
{
    /// <summary>
    /// The identification header: device, vendor, version, icons (file paths) and licence.
    /// </summary>
    public class DeviceIdentificationHeaderViewModel : ViewModelBase
    {
        private string _DeviceName;
        private string _Description;
        private string _Vendor;
        private string _Version;
        private string _DeviceIcon;
        private string _ManufactureIcon;
        /// <summary>
        /// Starts as Trail, the enum's zero value, until a licence is assigned.
        /// </summary>
        private LicenseType _LicenseType;

        public string DeviceName
        {
            get { return _DeviceName; }
            // The name passed to OnPropertyChanged must match the property name, or bindings to
            // the property are not refreshed.
            set { _DeviceName = value; OnPropertyChanged("DeviceName"); }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; OnPropertyChanged("Description"); }
        }

        public string Vendor
        {
            get { return _Vendor; }
            set { _Vendor = value; OnPropertyChanged("Vendor"); }
        }

        public string Version
        {
            get { return _Version; }
            set { _Version = value; OnPropertyChanged("Version"); }
        }

        public string DeviceIcon
        {
            get { return _DeviceIcon; }
            set { _DeviceIcon = value; OnPropertyChanged("DeviceIcon"); }
        }

        public string ManufactureIcon
        {
            get { return _ManufactureIcon; }
            set { _ManufactureIcon = value; OnPropertyChanged("ManufactureIcon"); }
        }

        /// <summary>
        /// The header shows a trial mark while this is Trail.
        /// </summary>
        public LicenseType LicenseType
        {
            get { return _LicenseType; }
            // The notification lets a binding on LicenseType update the trial mark when the
            // licence changes.
            set { _LicenseType = value; OnPropertyChanged("LicenseType"); }
        }
    }
}
