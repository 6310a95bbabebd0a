/*
 * Wraps a device model so the device UI's edits stay local until they are committed. BeginWrite
 * only records values in _PendingWrites and completes at once. BeginRead and the subscription
 * callbacks lay those pending values over what the wrapped model returns. BeginCommit sends them
 * to the wrapped model, and BeginRevert drops them and reads the device's values back. The records
 * in _Subscriptions and _MonitoredItems let Notify push the context's own notifications to the
 * same callbacks the wrapped model calls. Calls that need post-processing return a private
 * Operation, whose End blocks until completion and rethrows any stored error; browse, unsubscribe
 * and delete return the wrapped model's own results.
 */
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
    /// subscriptions go to the wrapped device model; subscribers also get pending values, and the
    /// device's values back when those are dropped.
    /// </summary>
    public class EditContext : IDeviceModel
    {
        /// <summary>
        /// The wrapped model; BeginWrite never reaches it, and only BeginCommit sends writes to it.
        /// </summary>
        private readonly IDeviceModel _DeviceModel;
        // A later write to the same node replaces the pending one.
        private readonly List<WriteSpecifier> _PendingWrites = new List<WriteSpecifier>();
        // The subscriptions' callbacks and their Value monitored items (subscription, node path, client handle).
        private readonly Dictionary<SubscriptionId, DataChangeCallback> _Subscriptions = new Dictionary<SubscriptionId, DataChangeCallback>();
        private readonly Dictionary<MonitoredItemId, Tuple<SubscriptionId, string, uint>> _MonitoredItems = new Dictionary<MonitoredItemId, Tuple<SubscriptionId, string, uint>>();

        /// <summary>
        /// Neither argument is checked; a null deviceModel fails at the first call that forwards to
        /// it.
        /// </summary>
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
            // Read under the same lock as every change to the list, so it can be read from any
            // thread.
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
            // The list is copied under the lock, so writes that arrive while the commit runs are
            // not sent in this batch.
            lock (_PendingWrites) { writes = new uDTMList<WriteSpecifier>(_PendingWrites.ToArray()); }
            var operation = new Operation(asyncState);
            // returnInnerErrorInfo is true so that a rejected write carries its InnerErrorInfo
            // into the exception built below; the inner asyncState is null because the outer
            // Operation carries the caller's state.
            operation.Inner = _DeviceModel.BeginWrite(writes, true, (asyncResult) =>
            {
                try
                {
                    uDTMList<WriteResult> results = _DeviceModel.EndWrite(asyncResult);
                    lock (_PendingWrites)
                    {
                        // results[i] is taken as the answer to writes[i], and only writes reported
                        // Good leave the list, so rejected ones stay pending for a later commit.
                        // Example: with A and B pending and answers Good then Bad, only B stays
                        // pending and EndCommit throws with B's code.
                        for (int i = 0; i < writes.Count; i++)
                        {
                            if (results[i].ResultCode == StatusCode.Good) { _PendingWrites.Remove(writes[i]); }
                        }
                    }
                    // Only the first rejection becomes the error; later rejections are not
                    // reported but stay pending.
                    WriteResult failed = results.FirstOrDefault(r => r.ResultCode != StatusCode.Good);
                    if (failed != null)
                    {
                        operation.Error = new FdiServiceResultException("EditContext::Commit:the device model rejected a write", null, failed.ResultCode, failed.InnerErrorInfo);
                    }
                }
                catch (Exception ex)
                {
                    // If EndWrite itself throws, nothing is removed and every write stays pending.
                    operation.Error = ex;
                }
                // Raised whether or not the commit succeeded, and before the caller's callback
                // runs.
                OnChanged();
                operation.Complete(callback);
            }, null);
            return operation;
        }

        public void EndCommit(IAsyncResult asyncResult)
        {
            // Blocks until the commit's callback has run, then rethrows the stored error.
            Operation.End(asyncResult);
        }

        /// <summary>
        /// Drops the pending values, then reads the dropped nodes from the device model for their
        /// subscribers; EndRevert throws what the read threw.
        /// </summary>
        public IAsyncResult BeginRevert(AsyncCallback callback, object asyncState)
        {
            uDTMList<ReadSpecifier> dropped;
            lock (_PendingWrites)
            {
                // Each dropped write becomes a Value read of the same node, in the same order, so
                // the read results line up with the nodes whose subscribers need the device's
                // value again.
                dropped = new uDTMList<ReadSpecifier>(_PendingWrites.Select(w => new ReadSpecifier(w.Node, AttributeType.Value)).ToArray());
                _PendingWrites.Clear();
            }
            // Raised before the read starts: once the list is cleared, HasChanges is already
            // false, whatever the read does.
            OnChanged();
            var operation = new Operation(asyncState);
            operation.Inner = _DeviceModel.BeginRead(dropped, false, 0, (asyncResult) =>
            {
                try
                {
                    uDTMList<ReadResult> results = _DeviceModel.EndRead(asyncResult);
                    // Subscribers of each dropped node get the device's value and status; if a new
                    // write to that node arrived in the meantime, the subscription's callback
                    // replaces it with that pending value.
                    for (int i = 0; i < dropped.Count; i++) { Notify(dropped[i].Node.NodePath, results[i].Value, results[i].StatusCode); }
                }
                catch (Exception ex)
                {
                    // A failed read still leaves the pending values dropped; only the refresh of
                    // the subscribers is lost.
                    operation.Error = ex;
                }
                operation.Complete(callback);
            }, null);
            return operation;
        }

        public void EndRevert(IAsyncResult asyncResult)
        {
            Operation.End(asyncResult);
        }

        #endregion

        #region IDeviceModel

        /// <summary>
        /// Never touches the device: each write replaces any pending write to the same node path
        /// and is answered Good at once. Example: a batch of A=1 then A=2 leaves one pending write,
        /// A=2, returns two Good results, and subscribers of A see 1 and then 2.
        /// </summary>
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
            // Changed and the notifications are raised outside the lock, on the caller's thread.
            OnChanged();
            foreach (WriteSpecifier write in variablesToWrite) { Notify(write.Node.NodePath, write.Value, StatusCode.Good); }
            // The operation is complete, and the callback has run, before BeginWrite returns.
            var operation = new Operation(asyncState) { Result = results };
            operation.Complete(callback);
            return operation;
        }

        /// <summary>
        /// The write is already complete when BeginWrite returns, so there is nothing to cancel.
        /// </summary>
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
            // The device model is read first and pending values are laid over its results
            // afterwards, so the device still answers for every requested node.
            operation.Inner = _DeviceModel.BeginRead(attributesToRead, returnInnerErrorInfo, maxAge, (asyncResult) =>
            {
                try
                {
                    uDTMList<ReadResult> results = _DeviceModel.EndRead(asyncResult);
                    lock (_PendingWrites)
                    {
                        for (int i = 0; i < attributesToRead.Count; i++)
                        {
                            // Matched by node path only, and used just for the Value attribute;
                            // other attributes keep the device's answer. Example: with A=5
                            // pending, reading A's Value and another attribute of A gives 5 and
                            // the device's result.
                            WriteSpecifier pending = _PendingWrites.FirstOrDefault(w => w.Node.NodePath == attributesToRead[i].Node.NodePath);
                            if (pending != null && attributesToRead[i].Attribute == AttributeType.Value)
                            {
                                // Both timestamps are the local time of this read, not the time of
                                // the write.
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
            // Only an Operation returned by BeginRead works here; any other IAsyncResult fails the
            // cast.
            _DeviceModel.CancelRead(((Operation)asyncResult).Inner);
        }

        public uDTMList<ReadResult> EndRead(IAsyncResult asyncResult)
        {
            return (uDTMList<ReadResult>)Operation.End(asyncResult);
        }

        /// <summary>
        /// Passed through unchanged, so the IAsyncResult belongs to the wrapped model and goes back
        /// to that model's EndBrowse.
        /// </summary>
        public IAsyncResult BeginBrowse(NodeSpecifier nodeToBrowse, AsyncCallback callback, object asyncState) => _DeviceModel.BeginBrowse(nodeToBrowse, callback, asyncState);
        public void CancelBrowse(IAsyncResult asyncResult) => _DeviceModel.CancelBrowse(asyncResult);
        public uDTMList<BrowseResult> EndBrowse(IAsyncResult asyncResult) => _DeviceModel.EndBrowse(asyncResult);

        public IAsyncResult BeginCreateSubscription(uint requestedUpdateRate, DataChangeCallback dataChangeCallback, AsyncCallback callback, object asyncState)
        {
            // A monitored Value of a node with a pending write reports that write, whatever the device (or a revert's read-back) says.
            DataChangeCallback withPending = (subscriptionId, values) =>
            {
                // Notifications carry only a subscription id and a client handle, so the monitored
                // item, and through it the node path, is found by that pair.
                lock (_Subscriptions) lock (_PendingWrites)
                {
                    for (int i = 0; i < values.Count; i++)
                    {
                        Tuple<SubscriptionId, string, uint> item = _MonitoredItems.Values.FirstOrDefault(m => m.Item1 == subscriptionId && m.Item3 == values[i].ClientHandle);
                        WriteSpecifier pending = item == null ? null : _PendingWrites.FirstOrDefault(w => w.Node.NodePath == item.Item2);
                        if (pending != null) { values[i] = new ChangeNotificationData(pending.Value, StatusCode.Good, DateTime.Now, DateTime.Now, values[i].ClientHandle, null); }
                    }
                }
                // Called outside the locks, with the list changed in place.
                dataChangeCallback(subscriptionId, values);
            };
            // After creation, withPending is stored under the new id so that Notify can call the
            // same callback the wrapped model calls.
            return Forward(asyncState, callback, (inner) => _DeviceModel.BeginCreateSubscription(requestedUpdateRate, withPending, inner, null), (asyncResult) =>
            {
                SubscriptionId subscriptionId = _DeviceModel.EndCreateSubscription(asyncResult);
                lock (_Subscriptions) { _Subscriptions[subscriptionId] = withPending; }
                return subscriptionId;
            });
        }
        public SubscriptionId EndCreateSubscription(IAsyncResult asyncResult) => (SubscriptionId)Operation.End(asyncResult);
        public IAsyncResult BeginSubscribe(SubscriptionId subscriptionId, uDTMList<MonitoredItemSpecifier> monitoredItemsToAdd, bool returnInnerErrorInfo, AsyncCallback callback, object asyncState) =>
            Forward(asyncState, callback, (inner) => _DeviceModel.BeginSubscribe(subscriptionId, monitoredItemsToAdd, returnInnerErrorInfo, inner, null), (asyncResult) =>
            {
                uDTMList<SubscribeResult> results = _DeviceModel.EndSubscribe(asyncResult);
                lock (_Subscriptions)
                {
                    // results[i] is taken as the answer to monitoredItemsToAdd[i]; only accepted
                    // items that monitor the Value attribute are recorded, since only values are
                    // kept pending.
                    for (int i = 0; i < results.Count; i++)
                    {
                        MonitoredItemSpecifier item = monitoredItemsToAdd[i];
                        if (results[i].ResultCode == StatusCode.Good && item.Attribute == AttributeType.Value) { _MonitoredItems[results[i].MonitoredItemId] = Tuple.Create(subscriptionId, item.Node.NodePath, item.ClientHandle); }
                    }
                }
                return results;
            });
        public uDTMList<SubscribeResult> EndSubscribe(IAsyncResult asyncResult) => (uDTMList<SubscribeResult>)Operation.End(asyncResult);
        public IAsyncResult BeginUnsubscribe(SubscriptionId subscriptionId, uDTMList<MonitoredItemId> monitoredItemIds, AsyncCallback callback, object asyncState)
        {
            // The local entries go before the wrapped call, whatever it answers, so Notify stops
            // reaching these items at once.
            lock (_Subscriptions) { foreach (MonitoredItemId id in monitoredItemIds) { _MonitoredItems.Remove(id); } }
            return _DeviceModel.BeginUnsubscribe(subscriptionId, monitoredItemIds, callback, asyncState);
        }
        public uDTMList<UnsubscribeResult> EndUnsubscribe(IAsyncResult asyncResult) => _DeviceModel.EndUnsubscribe(asyncResult);
        public IAsyncResult BeginDeleteSubscription(SubscriptionId subscriptionId, AsyncCallback callback, object asyncState)
        {
            lock (_Subscriptions)
            {
                _Subscriptions.Remove(subscriptionId);
                // The ids are copied with ToList first because removing from a dictionary while
                // enumerating it throws.
                foreach (MonitoredItemId id in _MonitoredItems.Where(m => m.Value.Item1 == subscriptionId).Select(m => m.Key).ToList()) { _MonitoredItems.Remove(id); }
            }
            return _DeviceModel.BeginDeleteSubscription(subscriptionId, callback, asyncState);
        }
        public void EndDeleteSubscription(IAsyncResult asyncResult) => _DeviceModel.EndDeleteSubscription(asyncResult);

        #endregion

        private void OnChanged()
        {
            // Runs the handlers on the calling thread, which may be a thread the wrapped model
            // uses for its callbacks.
            Changed?.Invoke();
        }

        /// <summary>
        /// Reports a node's value to the monitored items of that node.
        /// </summary>
        private void Notify(string nodePath, DataValue value, StatusCode statusCode)
        {
            List<Tuple<SubscriptionId, DataChangeCallback, uint>> items;
            // The matching items and their callbacks are copied under the lock, and the callbacks
            // run after it is released.
            lock (_Subscriptions) { items = _MonitoredItems.Values.Where(m => m.Item2 == nodePath).Select(m => Tuple.Create(m.Item1, _Subscriptions[m.Item1], m.Item3)).ToList(); }
            foreach (var item in items)
            {
                // Each monitored item gets its own one-value notification with its own client
                // handle, through withPending, which may swap in a pending value.
                item.Item2(item.Item1, new uDTMList<ChangeNotificationData> { new ChangeNotificationData(value, statusCode, DateTime.Now, DateTime.Now, item.Item3, null) });
            }
        }

        /// <summary>
        /// Begins an operation of the device model that completes with what end makes of its result.
        /// </summary>
        private static IAsyncResult Forward(object asyncState, AsyncCallback callback, Func<AsyncCallback, IAsyncResult> begin, Func<IAsyncResult, object> end)
        {
            var operation = new Operation(asyncState);
            // The wrapped begin gets this lambda as its callback; an exception from end becomes
            // the Error that End rethrows.
            operation.Inner = begin((asyncResult) =>
            {
                try
                {
                    operation.Result = end(asyncResult);
                }
                catch (Exception ex)
                {
                    operation.Error = ex;
                }
                // Completes whether or not end succeeded, so End does not wait forever on a
                // finished inner call.
                operation.Complete(callback);
            });
            return operation;
        }

        /// <summary>
        /// An operation of this context; End waits for it and throws what failed.
        /// </summary>
        private sealed class Operation : IAsyncResult
        {
            /// <summary>
            /// Set by Complete and never reset, so every End after completion returns at once.
            /// </summary>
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
                // IsCompleted and the event are set before the callback, so a callback that calls
                // End does not block.
                IsCompleted = true;
                _Done.Set();
                callback?.Invoke(this);
            }

            public static object End(IAsyncResult asyncResult)
            {
                // Throws InvalidCastException for an IAsyncResult that this context did not
                // create.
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
