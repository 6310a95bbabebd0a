/*  Class which represents FDT1.2+ command that applys current editcontext to the 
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
    /// A WPF command that commits the active edit context's pending changes. It follows the
    /// manager's active context and raises CanExecuteChanged on the dispatcher whenever that
    /// context is replaced or reports a change.
    /// </summary>
    internal class ApplyCommand : ICommand, IDisposable
    {
        #region Private Data Members

        private EditContextManager _editContextManager;
        private Dispatcher _dispatcher;
        private EditContext _activeEditContext;
        private ILogger _Log;
        #endregion

        #region Public Definitions

        /// <summary>
        /// The manager must be non-null because it is subscribed to at once, and the subscription
        /// stays until Dispose. Until the manager first raises ActiveEditContextChanged, no context
        /// is held and CanExecute returns false.
        /// </summary>
        public ApplyCommand(Dispatcher dispatcher, EditContextManager editContextManager, ILogger _Log)
        {
            _editContextManager = editContextManager;
            _editContextManager.ActiveEditContextChanged += ActiveEditContextChanged;
            _dispatcher = dispatcher;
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
            _Log.Info("ApplyCommand (+) ActiveEditContextChanged");
            // The old context is unsubscribed before the new one is subscribed, so only the active
            // context's Changed events reach this command. Without this, replaced contexts would
            // keep raising CanExecuteChanged and would keep this command referenced.
            if (oldContext != null) {oldContext.Changed -= EditContextChanged;}
            if (newContext != null) {newContext.Changed += EditContextChanged;}
            _activeEditContext = newContext;
            // Raised on every switch, including a switch to null, so bound controls disable
            // themselves when no context is active.
            RaiseCanExecuteChanged();
            _Log.Info("ApplyCommand (+) CanExecute");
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
            // False when there is no active context or when it has no pending changes, so a bound
            // button is enabled only while there is something to commit.
            return (_activeEditContext != null) && _activeEditContext.HasChanges;
        }

        private void EditContextChanged()
        {            
            RaiseCanExecuteChanged();
        }

        private void RaiseCanExecuteChanged()
        {
            // Skips the dispatcher round trip when nobody listens.
            if (CanExecuteChanged != null)
            {
                // Invoke with Send priority runs the handlers synchronously on the dispatcher's
                // thread, and the caller, possibly a device thread raising Changed, waits until
                // they finish.
                _dispatcher.Invoke(DispatcherPriority.Send, new Action(() =>
                {
                    // Checked again because a handler may be removed between the outer check and
                    // the moment the dispatched action runs.
                    if (CanExecuteChanged != null)
                    {
                        CanExecuteChanged(this, new EventArgs());
                    }
                }));
            }
        }

        /// <summary>
        /// This method calls edit context apply when command is executed
        /// </summary>
        /// <param name="parameter">Parameter.Can be null</param>
        public void Execute(object parameter)
        {
            _Log.Info("ApplyCommand (+) Execute");

            // Execute can be reached without CanExecute being consulted, so the null context is
            // handled here by logging and returning.
            if (_activeEditContext == null)
            {
                _Log.Error("ApplyCommand::Execute:not able to load editContext manager." + "EditContextManager is null");
                return;
            }
            var editContext = _activeEditContext;

            // Shown before the commit starts. It is hidden either in the callback's finally block
            // or in the catch below when BeginCommit itself throws, so each outcome clears it.
            editContext.DeviceUiHostViewModel.IsShowProgressView = true;

            try
            {
                // The callback ends the commit on the context it started on, even if the active
                // context has changed or the command was disposed meanwhile.
                editContext.BeginCommit((asyncResult) => 
                {
                    try
                    {
                        // An exception from EndCommit is logged and not rethrown, so the callback
                        // never lets it escape to whatever thread runs it.
                        editContext.EndCommit(asyncResult); 
                    }
                    catch (Exception ex)
                    {
                        _Log.Exception("ApplyCommand::Execute:not able to load editContext manager." + $"EditContextManager is null {ex.Message}", ex);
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
                // A synchronous failure here means the callback will not run, so the progress view
                // has to be hidden on this path.
                _Log.Error(string.Format("ApplyCommand::Execute:EditContext's BeginCommit is failed \n {0}", ex.ToString()));
                editContext.DeviceUiHostViewModel.IsShowProgressView = false;
            }
            // Logged once BeginCommit returns, which can be before the commit has finished.
            _Log.Info("ApplyCommand (-)  Execute");
        }

        #endregion

        #region IDisposable Support

        
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only a true argument does any work. The manager and context subscriptions are removed
        /// and both fields are cleared, so a second call finds them null and does nothing.
        /// </summary>
        private void Dispose(bool isDisposable)
        {
            if (isDisposable)
            {
                if (_editContextManager != null)
                {
                    _editContextManager.ActiveEditContextChanged -= ActiveEditContextChanged;
                    _editContextManager = null;
                }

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
