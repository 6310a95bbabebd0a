using System;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A device variable shown in a layout, with its edit protocol: prepare, complete or cancel a modification.
    /// </summary>
    public interface IParameterViewModelBase : IViewModelBase
    {
        string Unit { get; }

        ParameterT UidParameter { get; }

        string ChangeStateToolTipText { get; }

        ModificationState ModificationState { get; }

        bool IsUpdatingServerValue { get; }

        bool IsFocused { get; set; }

        bool IsReadOnly { get; }

        void PrepareModification(Action<Exception> done);

        void CompleteModification(object value, Action<Exception> done);

        void CancelModification();
    }
}
