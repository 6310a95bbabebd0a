/*
 * Holds a running action's input request and the pending action it belongs to, and raises property
 * changes for the view; each derived type decides how the entered value becomes the answer.
 */
using System.ComponentModel;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel.PendingAction
{
    /// <summary>
    /// Base of the view models of a running action's request for input; GetInputValue gives the answer.
    /// </summary>
    public abstract class InputRequestViewModelBase : INotifyPropertyChanged
    {
        internal InputRequestViewModelBase(PendingActionViewModel pendingActionViewModel, InputRequestT inputRequest)
        {
            PendingAction = pendingActionViewModel;
            InputRequest = inputRequest;
        }

        internal PendingActionViewModel PendingAction { get; private set; }

        public InputRequestT InputRequest { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// PendingActionViewModel.Answer calls this when OK is pressed and puts the result into the
        /// InputResponse it sends.
        /// </summary>
        internal abstract VariantT GetInputValue();
    }
}
