using System;
using System.Threading;
using uFDI.Infrastructure.DeviceAccess;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.Presentation
{
    /// <summary>
    /// The device a UID shows: its data item store, its edit context, and the runner of its actions
    /// (EDD methods). References keep the context in use across asynchronous calls.
    /// </summary>
    public class DeviceContext
    {
        private readonly Action<string, string, ActionT[], ActionType, Func<bool, object>> _executeAction;
        private int _references;

        /// <param name="deviceModel">The device model that reads, writes and subscriptions go to.</param>
        /// <param name="executeAction">Runs actions: label, help, actions, type, and the callback that
        /// gets whether the invocation succeeded.</param>
        public DeviceContext(IDeviceModel deviceModel, Action<string, string, ActionT[], ActionType, Func<bool, object>> executeAction)
        {
            _executeAction = executeAction;
            EditContext = new EditContext(deviceModel);
            DataItemStore = new DataItemStore(deviceModel);
        }

        public DataItemStore DataItemStore { get; private set; }

        public EditContext EditContext { get; private set; }

        /// <summary>
        /// The number of references still held.
        /// </summary>
        public int References
        {
            get { return _references; }
        }

        public void AddReference()
        {
            Interlocked.Increment(ref _references);
        }

        public void ReleaseReference()
        {
            Interlocked.Decrement(ref _references);
        }

        /// <summary>
        /// Runs the actions; completed gets false when there is no action runner.
        /// </summary>
        public void ExecuteAction(string label, string help, ActionT[] actions, ActionType actionType, Func<bool, object> completed)
        {
            if (_executeAction == null)
            {
                completed(false);
                return;
            }

            _executeAction(label, help, actions, actionType, completed);
        }
    }
}
