/*
 * Backs a pending-action input request whose answer is one item from a fixed enumeration. The
 * constructor selects the item whose Value matches the request's unsigned-integer initial value,
 * and throws InvalidOperationException when there are no items, no usable initial value or no
 * match. The UI binds EnumList and Value, and GetInputValue turns the selected item back into an
 * unsigned-integer variant.
 */
using System.Collections.Generic;
using System.Xml;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel.PendingAction
{
    public class EnumInputRequestViewModel : InputRequestViewModelBase
    {
        private readonly IEnumerable<EnumerationItemT> _enumerationItems;
        private EnumerationItemT _currentValue;
        internal EnumInputRequestViewModel(PendingActionViewModel pendingActionViewModel, InputRequestT inputRequest) : base(pendingActionViewModel, inputRequest)
        {
            // Convert
            var enumerationItemList = (EnumerationItemListT)inputRequest.InputValue.Type.Item;
            // The cast above throws InvalidCastException if the type item is not an item list; a
            // null or empty list is rejected here.
            if (enumerationItemList == null || enumerationItemList.EnumerationItem == null || enumerationItemList.EnumerationItem.Length == 0)
            {
                throw new System.InvalidOperationException("No bit enumeration items provided for bit enumeration request.");
            }
            _enumerationItems = enumerationItemList.EnumerationItem;

            // Get initial
            ulong initialValue; 
            var initialVariant = inputRequest.InputValue.InitialValue;
            // The variant must be tagged UnsignedInteger and its text must parse as ulong, so "-1"
            // or "abc" is rejected.
            if (initialVariant.ItemElementName != FdiVariantType.UnsignedInteger ||
                ! ulong.TryParse(initialVariant.Item.ToString(), out initialValue))
            {
                throw new System.InvalidOperationException("No initial value provided for bit enumeration request.");
            }
            // The first match wins: an initial 3 with item values 1, 3, 3 selects the first 3.
            foreach (var enumerationItem in enumerationItemList.EnumerationItem)
            {
                if (enumerationItem.Value == initialValue)
                {
                    Value = enumerationItem;
                    return;
                }
            }
            throw new System.InvalidOperationException("Initial enum value not found in enumeration items.");
        }

        public EnumerationItemT Value
        {
            get { return _currentValue; }
            set
            {
                _currentValue = value;
                OnPropertyChanged("Value");
            }
        }
        
        public IEnumerable<EnumerationItemT>  EnumList { get { return _enumerationItems; } }

        internal override VariantT GetInputValue()
        {
            // With no selection, 0 is sent.
            var value = _currentValue == null ? 0 : _currentValue.Value;

            return new VariantT
                       {
                           Item = XmlConvert.ToString(value),
                           ItemElementName = FdiVariantType.UnsignedInteger
                       };
        }
    }
}
