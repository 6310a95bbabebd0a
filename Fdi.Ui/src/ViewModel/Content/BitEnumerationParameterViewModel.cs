/*
 * Extends the numeric parameter so that, outside editing, the device value is shown as the labels
 * of its set bits; editing, parsing and writing stay with the numeric base. The bit items come
 * from the bit enumeration list in the parameter's UI template. The layout settings are borrowed
 * from the parent when that parent is a menu layout.
 */
namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Fdi.Ui.Presentation;
    using Fdi.Ui.ViewModel.Layout;

    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// A parameter whose value is a set of bits: it shows the labels of the bits the device value
    /// has set, and typed text is a number like that of a numeric parameter.
    /// </summary>
    internal sealed class BitEnumerationParameterViewModel : NumericParameterViewModel, IBitEnumerationViewModel
    {
        private readonly LayoutViewModelBase _parentLayoutViewModel;

        internal BitEnumerationParameterViewModel(ParameterT uidParameter, DeviceContext deviceContext, LayoutViewModelBase parentLayoutViewModel, IUidRendererState rendererState)
            : base(uidParameter, deviceContext, parentLayoutViewModel, rendererState)
        {
            _parentLayoutViewModel = parentLayoutViewModel;
        }

        public IEnumerable<IBitEnumerationDescription> BitEnumDescriptions
        {
            // Gives one description per bit item, in template order, whether or not that bit is
            // set in the current value.
            get { return Items.Select(item => (IBitEnumerationDescription)new BitEnumerationDescription(item.Label)); }
        }

        public UidLayoutSettings LayoutSettings
        {
            get
            {
                var parent = _parentLayoutViewModel as IMenuLayoutViewModel;
                // This is null when there is no parent or the parent is not a menu layout.
                return parent != null ? parent.LayoutSettings : null;
            }
        }

        private IEnumerable<BitEnumerationItemT> Items
        {
            get { return ((BitEnumerationItemListT)UidParameter.UITemplate.Item).BitEnumerationItem ?? new BitEnumerationItemT[0]; }
        }

        protected override string FormatValue(object value)
        {
            // While a writable parameter is focused, the base's numeric text is kept so it can be
            // edited. A null value also goes to the base, which shows empty text.
            if (value == null || IsFocused && !IsReadOnly)
            {
                return base.FormatValue(value);
            }
            var bits = Convert.ToUInt64(value, CultureInfo.InvariantCulture);
            // An item matches when any of its bits is set in the value. For example, value 5 with
            // items 1, 2 and 4 labelled A, B and C shows "A, C". When nothing matches, the text is
            // empty.
            return string.Join(", ", Items.Where(item => (bits & item.Value) != 0).Select(item => item.Label));
        }

        private sealed class BitEnumerationDescription : IBitEnumerationDescription
        {
            internal BitEnumerationDescription(string description)
            {
                Description = description;
            }

            public string Description { get; private set; }
        }
    }
}
