namespace Fdi.Ui.ViewModel.Content
{
    using System;

    using Fdi.Ui.Common.Utilities;
    using Fdi.Ui.Presentation;
    using Fdi.Ui.ViewModel.Layout;

    using uFDI.Infrastructure.DeviceAccess;
    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// A parameter shown and edited as text: numbers in the EDD display format, and in the edit
    /// format while focused. Typed text is read in the edit format and checked against the ranges
    /// before it is written to the device.
    /// </summary>
    internal class NumericParameterViewModel : ParameterViewModelBase, INumericParameterViewModel
    {
        private object _serverValue;
        private string _displayValue;

        internal NumericParameterViewModel(ParameterT uidParameter, DeviceContext deviceContext, LayoutViewModelBase parentLayoutViewModel, IUidRendererState rendererState)
            : base(uidParameter, deviceContext, parentLayoutViewModel, rendererState, false)
        {
        }

        public string DisplayValue
        {
            get { return !DisplayOptions.HasFlag(DisplayOptions.HideValue) ? _displayValue : string.Empty; }
            private set
            {
                _displayValue = value;
                OnPropertyChanged("DisplayValue");
            }
        }

        /// <summary>
        /// Reads typed text before writing it; text that does not match the edit format or lies
        /// outside the ranges fails the modification with ClientParseFailed or ClientOutOfRange.
        /// </summary>
        public new void CompleteModification(object value, Action<Exception> done)
        {
            var text = value as string;
            if (text != null && !(_serverValue is string))
            {
                var typeCode = _serverValue is ulong || _serverValue is uint || _serverValue is ushort || _serverValue is byte ? TypeCode.UInt64 : TypeCode.Double;
                var format = string.IsNullOrEmpty(UidParameter.EditFormat) ? Formatter.GetDefaultEditFormat(typeCode) : UidParameter.EditFormat;
                value = Formatter.Scanf(format, typeCode, text, CurrentCulture);
                var statusCode = value == null ? StatusCode.ClientParseFailed : !DataValidator.CheckRanges(value, UidParameter.RangeList) ? StatusCode.ClientOutOfRange : StatusCode.Ok;
                if (statusCode != StatusCode.Ok)
                {
                    StatusCode = statusCode;
                    StatusInfo = StatusInfoFromStatusCode(statusCode);
                    ModificationState = ModificationState.ModificationFailed;
                    done(new FormatException(StatusInfo));
                    return;
                }
            }
            base.CompleteModification(value, done);
        }

        protected override void ValueUpdatedByServer(object serverValue)
        {
            _serverValue = serverValue;
            DisplayValue = FormatValue(serverValue);
        }

        protected virtual string FormatValue(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            var format = IsFocused && !IsReadOnly ? UidParameter.EditFormat : UidParameter.DisplayFormat;
            return string.IsNullOrEmpty(format) || value is string ? Convert.ToString(value, CurrentCulture) : Formatter.Printf(format, value, CurrentCulture);
        }

        protected override void OnFocusChanged()
        {
            DisplayValue = FormatValue(_serverValue);
        }

        protected override void OnDisplayOptionsChanged()
        {
            base.OnDisplayOptionsChanged();
            OnPropertyChanged("DisplayValue");
        }
    }
}
