/*  Class which represents FDT1.2+ command that reverts current editcontext of the 
    device underneadth.
 *                                                                                  */
namespace KGP5000HARTDTM.Ui.ViewModel.Commands
{
    using System;
    using System.Windows.Input;
    using System.Windows.Threading;
    using uDTM.Common;
    using uFdiDtm.DeviceUI.Model;

    /// <summary>
    /// The command is enabled only while an active edit context has pending changes. Executing it
    /// discards those changes through BeginRevert.
    /// </summary>
    internal class RevertCommand : ICommand, IDisposable
    {
        #region Private Data Members

        private EditContextManager editContextManager;
        private Dispatcher dispatcher;
        private EditContext _activeEditContext;
        private ILogger _Log;
        #endregion

        #region Public Definitions

        /// <summary>
        /// The manager, passed as editContextManager, must not be null, because it is subscribed
        /// to immediately. Dispose removes the subscription.
        /// </summary>
        public RevertCommand(Dispatcher dispatcher, EditContextManager editContextManager, ILogger _Log)
        {
            this.editContextManager = editContextManager;
            this.editContextManager.ActiveEditContextChanged += ActiveEditContextChanged;
            this.dispatcher = dispatcher;
            this._Log = _Log;
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Method invoked whenever active edit context changes
        /// </summary>
        /// <param name="oldContext">Old context</param>
        /// <param name="newContext">New context</param>
        private void ActiveEditContextChanged(EditContext oldContext, EditContext newContext)
        {
            _Log.Info("RevertCommand (+) ActiveEditContextChanged");
            // Move the Changed subscription so that only the active context re-evaluates
            // CanExecute.
            if (oldContext != null) {oldContext.Changed -= EditContextChanged;}
            if (newContext != null) { newContext.Changed += EditContextChanged; }
            _activeEditContext = newContext;
            // Raised on every switch, because the new context's HasChanges can differ even if it
            // never raises Changed.
            RaiseCanExecuteChanged();
            _Log.Info("RevertCommand (-) ActiveEditContextChanged");
        }

        private void EditContextChanged()
        {           
            RaiseCanExecuteChanged();
        }

        private void RaiseCanExecuteChanged()
        {
            // The outer check skips the dispatcher call when nobody listens. The inner check
            // covers a handler removed before the delegate runs. Invoke blocks the caller until
            // the event is raised.
            if (CanExecuteChanged != null)
            {
                dispatcher.Invoke(DispatcherPriority.Send, new Action(() =>
                {
                    if (CanExecuteChanged != null)
                    {
                        CanExecuteChanged(this, new EventArgs());
                    }
                }));
            }
        }
        #endregion

        #region ICommand Support

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// To check whether command can execute or not
        /// </summary>
        /// <param name="parameter">Parameter.Can be null</param>
        /// <returns>True if command can be executed</returns>
        public bool CanExecute(object parameter)
        {
            return (_activeEditContext != null) && _activeEditContext.HasChanges;
        }

        // to revert all the modified changes
        public void Execute(object parameter)
        {
            _Log.Info("RevertCommand (+) Execute");
            
            if (_activeEditContext == null)
            {
                _Log.Error("RevertCommand::Execute:not able to load editContext manager." + "EditContextManager is null");
                return;
            }
            var editContext = _activeEditContext;
            // The progress view is cleared on every path: in the callback's finally, or in the
            // catch if BeginRevert throws.
            editContext.DeviceUiHostViewModel.IsShowProgressView = true;


            // Set Delegates for BeginRevert Method
            try
            {
                // The callback ends the revert on the context it started on, even if the active
                // context has changed or the command was disposed meanwhile.
                editContext.BeginRevert((asyncResult) =>
                {
                    try
                    {
                        // Revert failures surface here. They are logged and not rethrown.
                        editContext.EndRevert(asyncResult);
                    }
                    catch (Exception ex)
                    {
                        _Log.Exception("RevertCommand::Execute:not able to load editContext manager." + $"EditContextManager is null {ex.Message}", ex);
                    }
                    finally
                    {
                        editContext.DeviceUiHostViewModel.IsShowProgressView = false;
                    }
                },
                null);
            }
            catch (Exception ex)
            {
                _Log.Error(string.Format("RevertCommand::Execute:EditContext's BeginRevert is failed \n {0}", ex.ToString()));
                editContext.DeviceUiHostViewModel.IsShowProgressView = false;
            }
            _Log.Info("RevertCommand (-) Execute");
        }

        #endregion

        #region IDisposable Support


        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool isDisposable)
        {
            if (isDisposable)
            {
                if (editContextManager != null)
                {
                    editContextManager.ActiveEditContextChanged -= ActiveEditContextChanged;
                    editContextManager = null;
                }

                // Unsubscribe from the active context too, or its Changed event keeps a reference
                // to this command.
                if (_activeEditContext != null)
                {
                    _activeEditContext.Changed -= EditContextChanged;
                    _activeEditContext = null;
                }
            }
        }
        #endregion
    }
}
