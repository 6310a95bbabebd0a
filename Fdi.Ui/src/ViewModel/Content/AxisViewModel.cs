/*
 * Exposes an axis of the UID layout to chart and graph views. Label, unit and scaling are passed
 * straight through from the AxisT. The range values arrive as variants and become nullable
 * doubles, so a missing bound stays null rather than turning into zero.
 */
namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.Globalization;

    using Fdi.Ui.Presentation;

    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// A chart or graph axis: label, unit, range and scaling of its AxisT.
    /// </summary>
    internal sealed class AxisViewModel : ViewModelBase, IAxisViewModel
    {
        private readonly AxisT _axis;

        internal AxisViewModel(IUidRendererState rendererState, AxisT axis)
            : base(rendererState)
        {
            _axis = axis;
            Label = axis.Label;
            Help = axis.Help;
        }

        public string Units
        {
            get { return _axis.Unit; }
        }

        public string AxisLabel
        {
            get { return _axis.Label; }
        }

        public double? Maximum
        {
            get { return ToDouble(_axis.MaximumValue); }
        }

        public double? Minimum
        {
            get { return ToDouble(_axis.MinimumValue); }
        }

        public bool Linear
        {
            get { return _axis.Scaling == ScalingT.Linear; }
        }

        /// <summary>
        /// A null variant, or one with no item, gives null. Otherwise the item is converted with
        /// the invariant culture, so a string item "1.5" reads as 1.5 whatever the UI culture is,
        /// and a string that is not a number throws FormatException.
        /// </summary>
        private static double? ToDouble(VariantT value)
        {
            return value != null && value.Item != null ? Convert.ToDouble(value.Item, CultureInfo.InvariantCulture) : (double?)null;
        }
    }
}
