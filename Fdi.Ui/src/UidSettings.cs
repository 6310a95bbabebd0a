using System;
using System.ComponentModel;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui
{
    /// <summary>
    /// This class stores UID settings like whether the UID Viewer should start in specialist mode or not.
    /// </summary>
    public sealed class UidSettings : INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Only settable field; Specialist raises PropertyChanged so a bound viewer can switch mode
        /// at runtime. The other settings are fixed for the life of the instance.
        /// </summary>
        private bool _specialist;
        private readonly bool _isAccessRestricted;
        private readonly bool _validateUidInput;
        private readonly UidLayoutSettings _layoutSettings;

        #endregion

        #region Constructors

        /// <summary>
        /// UidSettings constructor. Takes layout settings as argument.
        /// </summary>
        /// <param name="isSpecialist"></param>
        /// <param name="layoutSettings"></param>
        /// <param name="isAccessRestricted"></param>
        public UidSettings(bool isSpecialist, UidLayoutSettings layoutSettings,
            [System.Runtime.InteropServices.Optional]bool isAccessRestricted)
        {
            // A null layout is rejected here, so LayoutSettings never returns null.
            if (layoutSettings == null)
            {
                throw new ArgumentNullException("layoutSettings");
            }

            // Setting through the property raises PropertyChanged, but no handler can be attached
            // yet inside the constructor.
            Specialist = isSpecialist;
            _layoutSettings = layoutSettings;
            // This overload and the next always turn input validation on; only the overload taking
            // validateUidInput can turn it off.
            _validateUidInput = true;

            // With the Optional attribute and no default value, a caller that omits this argument
            // gets false, so access is unrestricted.
            _isAccessRestricted = isAccessRestricted;
        }

        /// <summary>
        /// UidSettings constructor.Takes layout settings as argument.
        /// </summary>
        /// <param name="isSpecialist"></param>
        /// <param name="layoutSettings"></param>
        /// <param name="isAccessRestricted"></param>
        /// <param name="gaugeColorEddType"></param>
        public UidSettings(bool isSpecialist, UidLayoutSettings layoutSettings,
            [System.Runtime.InteropServices.Optional]bool isAccessRestricted,
            [System.Runtime.InteropServices.Optional]GaugeColorEddType gaugeColorEddType)
        {
            if (layoutSettings == null)
            {
                throw new ArgumentNullException("layoutSettings");
            }

            Specialist = isSpecialist;
            _layoutSettings = layoutSettings;
            _validateUidInput = true;

            _isAccessRestricted = isAccessRestricted;

            // Always true after the null check above. If the caller omits gaugeColorEddType, the
            // default value of that type is written into the shared layout settings.
            if (_layoutSettings != null)
                _layoutSettings.EnumEddType = gaugeColorEddType;
        }

        /// <summary>
        /// UidSettings constructor.Takes layout settings as argument.
        /// </summary>
        /// <param name="isSpecialist"></param>
        /// <param name="layoutSettings"></param>
        /// <param name="validateUidInput"></param>
        /// <param name="isAccessRestricted"></param>
        public UidSettings(bool isSpecialist, UidLayoutSettings layoutSettings, bool validateUidInput,
            [System.Runtime.InteropServices.Optional]bool isAccessRestricted)
        {
            if (layoutSettings == null)
            {
                throw new ArgumentNullException("layoutSettings");
            }

            // Same checks as the other overloads, but the caller decides whether parameter input
            // is validated.
            _isAccessRestricted = isAccessRestricted;
            Specialist = isSpecialist;
            _layoutSettings = layoutSettings;
            _validateUidInput = validateUidInput;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the specialist flag indicating whether the UID Viewer is in specialist mode or not.
        /// </summary>
        public bool Specialist
        {
            get { return _specialist; }
            set 
            { 
                _specialist = value;
                OnPropertyChanged("Specialist");
            }
        }

        /// <summary>
        /// the flag indicating whether the UID Viewer should validate the input from parameter views or no.
        /// </summary>
        public bool ValidateUidInput
        {
            get { return _validateUidInput; }
        }

        /// <summary>
        /// Gets the indicator if the access to writable parameters should be restricted.
        /// </summary>
        public bool IsAccessRestricted
        {
            get { return _isAccessRestricted; }
        }

        /// <summary>
        /// Gets the layout settings
        /// </summary>
        public UidLayoutSettings LayoutSettings
        {
            get { return _layoutSettings; }
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Reads the event field once for the check and again for the call, so a handler
            // removed between the two reads could still be called.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
