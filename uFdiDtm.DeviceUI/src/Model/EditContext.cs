using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Fdi;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.DeviceAccess;
using uFdiDtm.DeviceUI.ViewModel;

namespace uFdiDtm.DeviceUI.Model
{
    /// <summary>
    /// The device model the device UI works on. Writes are kept pending (reads return them) until
    /// BeginCommit writes them to the wrapped device model or BeginRevert drops them. Browse and
    /// subscriptions go to the wrapped device model as they are.
    /// </summary>
    public class EditContext : IDeviceModel
    {
        private readonly IDeviceModel _DeviceModel;
        // A later write to the same node replaces the pending one.
        private readonly List<WriteSpecifier> _PendingWrites = new List<WriteSpecifier>();

        public EditContext(IDeviceModel deviceModel, DeviceUiHostViewModelBase deviceUiHostViewModel)
        {
            _DeviceModel = deviceModel;
            DeviceUiHostViewModel = deviceUiHostViewModel;
        }

        /// <summary>
        /// The host view model of the UI editing in this context.
        /// </summary>
        public DeviceUiHostViewModelBase DeviceUiHostViewModel { get; private set; }

        /// <summary>
        /// Raised when pending writes are added or dropped, on the thread that did it.
        /// </summary>
        public event Action Changed;

        public bool HasChanges
        {
            get { lock (_PendingWrites) { return _PendingWrites.Count > 0; } }
        }

        #region Commit / Revert

        /// <summary>
        /// Writes the pending values to the device model. The written ones stop being pending;
        /// EndCommit throws FdiServiceResultException for the first one the device model rejected.
        /// </summary>
        public IAsyncResult BeginCommit(AsyncCallback callback, object asyncState)
        {
            uDTMList<WriteSpecifier> writes;
            lock (_PendingWrites) { writes = new uDTMList<WriteSpecifier>(_PendingWrites.ToArray()); }
            var operation = new Operation(asyncState);
            operation.Inner = _DeviceModel.BeginWrite(writes, true, (asyncResult) =>
            {
                try
                {
                    uDTMList<WriteResult> results = _DeviceModel.EndWrite(asyncResult);
                    lock (_PendingWrites)
                    {
                        for (int i = 0; i < writes.Count; i++)
                        {
                            if (results[i].ResultCode == StatusCode.Good) { _PendingWrites.Remove(writes[i]); }
                        }
                    }
                    WriteResult failed = results.FirstOrDefault(r => r.ResultCode != StatusCode.Good);
                    if (failed != null)
                    {
                        operation.Error = new FdiServiceResultException("EditContext::Commit:the device model rejected a write", null, failed.ResultCode, failed.InnerErrorInfo);
                    }
                }
                catch (Exception ex)
                {
                    operation.Error = ex;
                }
                OnChanged();
                operation.Complete(callback);
            }, null);
            return operation;
        }

        public void EndCommit(IAsyncResult asyncResult)
        {
            Operation.End(asyncResult);
        }

        /// <summary>
        /// Drops the pending values; completes at once.
        /// </summary>
        public IAsyncResult BeginRevert(AsyncCallback callback, object asyncState)
        {
            lock (_PendingWrites) { _PendingWrites.Clear(); }
            OnChanged();
            var operation = new Operation(asyncState);
            operation.Complete(callback);
            return operation;
        }

        public void EndRevert(IAsyncResult asyncResult)
        {
            Operation.End(asyncResult);
        }

        #endregion

        #region IDeviceModel

        public IAsyncResult BeginWrite(uDTMList<WriteSpecifier> variablesToWrite, bool returnInnerErrorInfo, AsyncCallback callback, object asyncState)
        {
            var results = new uDTMList<WriteResult>();
            lock (_PendingWrites)
            {
                foreach (WriteSpecifier write in variablesToWrite)
                {
                    _PendingWrites.RemoveAll(w => w.Node.NodePath == write.Node.NodePath);
                    _PendingWrites.Add(write);
                    results.Add(new WriteResult(StatusCode.Good, null));
                }
            }
            OnChanged();
            var operation = new Operation(asyncState) { Result = results };
            operation.Complete(callback);
            return operation;
        }

        public void CancelWrite(IAsyncResult asyncResult) { }

        public uDTMList<WriteResult> EndWrite(IAsyncResult asyncResult)
        {
            return (uDTMList<WriteResult>)Operation.End(asyncResult);
        }

        /// <summary>
        /// Reads from the device model; a node's Value with a pending write reads as that write.
        /// </summary>
        public IAsyncResult BeginRead(uDTMList<ReadSpecifier> attributesToRead, bool returnInnerErrorInfo, uint maxAge, AsyncCallback callback, object asyncState)
        {
            var operation = new Operation(asyncState);
            operation.Inner = _DeviceModel.BeginRead(attributesToRead, returnInnerErrorInfo, maxAge, (asyncResult) =>
            {
                try
                {
                    uDTMList<ReadResult> results = _DeviceModel.EndRead(asyncResult);
                    lock (_PendingWrites)
                    {
                        for (int i = 0; i < attributesToRead.Count; i++)
                        {
                            WriteSpecifier pending = _PendingWrites.FirstOrDefault(w => w.Node.NodePath == attributesToRead[i].Node.NodePath);
                            if (pending != null && attributesToRead[i].Attribute == AttributeType.Value)
                            {
                                results[i] = new ReadResult(pending.Value, StatusCode.Good, DateTime.Now, DateTime.Now, null);
                            }
                        }
                    }
                    operation.Result = results;
                }
                catch (Exception ex)
                {
                    operation.Error = ex;
                }
                operation.Complete(callback);
            }, null);
            return operation;
        }

        public void CancelRead(IAsyncResult asyncResult)
        {
            _DeviceModel.CancelRead(((Operation)asyncResult).Inner);
        }

        public uDTMList<ReadResult> EndRead(IAsyncResult asyncResult)
        {
            return (uDTMList<ReadResult>)Operation.End(asyncResult);
        }

        public IAsyncResult BeginBrowse(NodeSpecifier nodeToBrowse, AsyncCallback callback, object asyncState) => _DeviceModel.BeginBrowse(nodeToBrowse, callback, asyncState);
        public void CancelBrowse(IAsyncResult asyncResult) => _DeviceModel.CancelBrowse(asyncResult);
        public uDTMList<BrowseResult> EndBrowse(IAsyncResult asyncResult) => _DeviceModel.EndBrowse(asyncResult);

        public IAsyncResult BeginCreateSubscription(uint requestedUpdateRate, DataChangeCallback dataChangeCallback, AsyncCallback callback, object asyncState) => _DeviceModel.BeginCreateSubscription(requestedUpdateRate, dataChangeCallback, callback, asyncState);
        public SubscriptionId EndCreateSubscription(IAsyncResult asyncResult) => _DeviceModel.EndCreateSubscription(asyncResult);
        public IAsyncResult BeginSubscribe(SubscriptionId subscriptionId, uDTMList<MonitoredItemSpecifier> monitoredItemsToAdd, bool returnInnerErrorInfo, AsyncCallback callback, object asyncState) => _DeviceModel.BeginSubscribe(subscriptionId, monitoredItemsToAdd, returnInnerErrorInfo, callback, asyncState);
        public uDTMList<SubscribeResult> EndSubscribe(IAsyncResult asyncResult) => _DeviceModel.EndSubscribe(asyncResult);
        public IAsyncResult BeginUnsubscribe(SubscriptionId subscriptionId, uDTMList<MonitoredItemId> monitoredItemIds, AsyncCallback callback, object asyncState) => _DeviceModel.BeginUnsubscribe(subscriptionId, monitoredItemIds, callback, asyncState);
        public uDTMList<UnsubscribeResult> EndUnsubscribe(IAsyncResult asyncResult) => _DeviceModel.EndUnsubscribe(asyncResult);
        public IAsyncResult BeginDeleteSubscription(SubscriptionId subscriptionId, AsyncCallback callback, object asyncState) => _DeviceModel.BeginDeleteSubscription(subscriptionId, callback, asyncState);
        public void EndDeleteSubscription(IAsyncResult asyncResult) => _DeviceModel.EndDeleteSubscription(asyncResult);

        #endregion

        private void OnChanged()
        {
            Changed?.Invoke();
        }

        /// <summary>
        /// An operation of this context; End waits for it and throws what failed.
        /// </summary>
        private sealed class Operation : IAsyncResult
        {
            private readonly ManualResetEvent _Done = new ManualResetEvent(false);

            public Operation(object asyncState)
            {
                AsyncState = asyncState;
            }

            public object AsyncState { get; private set; }
            public WaitHandle AsyncWaitHandle { get { return _Done; } }
            public bool CompletedSynchronously { get { return false; } }
            public bool IsCompleted { get; private set; }
            public IAsyncResult Inner { get; set; }
            public object Result { get; set; }
            public Exception Error { get; set; }

            public void Complete(AsyncCallback callback)
            {
                IsCompleted = true;
                _Done.Set();
                callback?.Invoke(this);
            }

            public static object End(IAsyncResult asyncResult)
            {
                var operation = (Operation)asyncResult;
                operation._Done.WaitOne();
                if (operation.Error != null)
                {
                    throw operation.Error;
                }
                return operation.Result;
            }
        }
    }
}
