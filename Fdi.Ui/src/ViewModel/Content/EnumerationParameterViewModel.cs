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
    /// A parameter chosen from the items of its enumeration template; the selected item is the one
    /// whose value the device holds, and a chosen item's value is written to the device.
    /// </summary>
    internal sealed class EnumerationParameterViewModel : ParameterViewModelBase, IEnumerationViewModel
    {
        private ulong? _value;

        internal EnumerationParameterViewModel(ParameterT uidParameter, DeviceContext deviceContext, LayoutViewModelBase parentLayoutViewModel, IUidRendererState rendererState)
            : base(uidParameter, deviceContext, parentLayoutViewModel, rendererState, false)
        {
        }

        public IEnumerable<EnumerationItemT> Enumerations
        {
            get { return ((EnumerationItemListT)UidParameter.UITemplate.Item).EnumerationItem ?? new EnumerationItemT[0]; }
        }

        public EnumerationItemT SelectedEnumeration
        {
            get { return _value.HasValue ? Enumerations.FirstOrDefault(item => item.Value == _value.Value) : null; }
        }

        /// <summary>
        /// Called by the view after its selection changed: the shown item follows the device value
        /// again until a write has changed it.
        /// </summary>
        public void ControlModify()
        {
            OnPropertyChanged("SelectedEnumeration");
        }

        protected override void ValueUpdatedByServer(object serverValue)
        {
            _value = serverValue != null ? Convert.ToUInt64(serverValue, CultureInfo.InvariantCulture) : (ulong?)null;
            OnPropertyChanged("SelectedEnumeration");
        }
    }
}
