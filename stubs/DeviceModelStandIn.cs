// Stand-in for the FDI host's device model (uFDI.Infrastructure.DeviceAccess.IDeviceModel), which the
// host hands the device UI and which can't be had here: an in-memory device holding node values by node
// path. Reads and writes complete at once; subscribed nodes report every written value through their
// subscription's callback.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.DeviceAccess;

namespace Stubs
{
    /// <summary>
    /// An in-memory device model. One lock on the values map also guards the subscription and
    /// monitored-item maps. Each Begin method finishes its work, invokes the callback, and only
    /// then returns. The matching End method just casts the stored result. Writes to an unknown
    /// path get Bad_NodeInvalid, so only the indexer can add a node. Store collects notifications
    /// under the lock but invokes the data-change callbacks after releasing it. Subscribing to a
    /// known node sends its current value once, as an initial notification, after the Subscribe
    /// call has completed.
    /// </summary>
    public class DeviceModelStandIn : IDeviceModel
    {
        private readonly Dictionary<string, DataValue> values = new Dictionary<string, DataValue>();
        private readonly Dictionary<SubscriptionId, DataChangeCallback> subscriptions = new Dictionary<SubscriptionId, DataChangeCallback>();
        private readonly Dictionary<MonitoredItemId, Tuple<SubscriptionId, string, uint>> monitoredItems = new Dictionary<MonitoredItemId, Tuple<SubscriptionId, string, uint>>();

        /// <summary>
        /// Node paths that reject writes with Bad_NotWritable.
        /// </summary>
        public HashSet<string> ReadOnlyNodes { get; } = new HashSet<string>();

        public DataValue this[string nodePath]
        {
            get { lock (values) { return values.TryGetValue(nodePath, out var value) ? value : null; } }
            set { Store(nodePath, value); }
        }

        public IAsyncResult BeginRead(uDTMList<ReadSpecifier> attributesToRead, bool returnInnerErrorInfo, uint maxAge, AsyncCallback callback, object asyncState)
        {
            var results = new uDTMList<ReadResult>();
            foreach (var specifier in attributesToRead)
            {
                var value = this[specifier.Node.NodePath];
                results.Add(value == null
                    ? new ReadResult(new NullValue(), StatusCode.Bad_NodeInvalid, DateTime.Now, DateTime.Now, new InnerErrorInfo(specifier.Node.NodePath))
                    : new ReadResult(value, StatusCode.Good, DateTime.Now, DateTime.Now, null));
            }
            return Complete(results, callback, asyncState);
        }

        public uDTMList<ReadResult> EndRead(IAsyncResult asyncResult) => End<uDTMList<ReadResult>>(asyncResult);

        public IAsyncResult BeginWrite(uDTMList<WriteSpecifier> variablesToWrite, bool returnInnerErrorInfo, AsyncCallback callback, object asyncState)
        {
            var results = new uDTMList<WriteResult>();
            foreach (var specifier in variablesToWrite)
            {
                var nodePath = specifier.Node.NodePath;
                StatusCode code = this[nodePath] == null ? StatusCode.Bad_NodeInvalid
                    : ReadOnlyNodes.Contains(nodePath) ? StatusCode.Bad_NotWritable
                    : StatusCode.Good;
                if (code == StatusCode.Good)
                {
                    Store(nodePath, specifier.Value);
                }
                results.Add(new WriteResult(code, code == StatusCode.Good ? null : new InnerErrorInfo(nodePath)));
            }
            return Complete(results, callback, asyncState);
        }

        public uDTMList<WriteResult> EndWrite(IAsyncResult asyncResult) => End<uDTMList<WriteResult>>(asyncResult);

        public IAsyncResult BeginCreateSubscription(uint requestedUpdateRate, DataChangeCallback dataChangeCallback, AsyncCallback callback, object asyncState)
        {
            var subscriptionId = new SubscriptionId(requestedUpdateRate);
            lock (values) { subscriptions[subscriptionId] = dataChangeCallback; }
            return Complete(subscriptionId, callback, asyncState);
        }

        public SubscriptionId EndCreateSubscription(IAsyncResult asyncResult) => End<SubscriptionId>(asyncResult);

        public IAsyncResult BeginSubscribe(SubscriptionId subscriptionId, uDTMList<MonitoredItemSpecifier> monitoredItemsToAdd, bool returnInnerErrorInfo, AsyncCallback callback, object asyncState)
        {
            var results = new uDTMList<SubscribeResult>();
            var initial = new uDTMList<ChangeNotificationData>();
            lock (values)
            {
                foreach (var item in monitoredItemsToAdd)
                {
                    var nodePath = item.Node.NodePath;
                    if (!subscriptions.ContainsKey(subscriptionId))
                    {
                        results.Add(new SubscribeResult(StatusCode.Bad_SubscriptionIdInvalid, null, 0));
                    }
                    else if (!values.TryGetValue(nodePath, out var value))
                    {
                        results.Add(new SubscribeResult(StatusCode.Bad_NodeInvalid, null, 0));
                    }
                    else
                    {
                        var id = new MonitoredItemId();
                        monitoredItems[id] = Tuple.Create(subscriptionId, nodePath, item.ClientHandle);
                        results.Add(new SubscribeResult(StatusCode.Good, id, item.SamplingInterval));
                        initial.Add(new ChangeNotificationData(value, StatusCode.Good, DateTime.Now, DateTime.Now, item.ClientHandle, null));
                    }
                }
            }
            var result = Complete(results, callback, asyncState);
            if (initial.Count > 0)
            {
                subscriptions[subscriptionId](subscriptionId, initial);
            }
            return result;
        }

        public uDTMList<SubscribeResult> EndSubscribe(IAsyncResult asyncResult) => End<uDTMList<SubscribeResult>>(asyncResult);

        public IAsyncResult BeginUnsubscribe(SubscriptionId subscriptionId, uDTMList<MonitoredItemId> monitoredItemIds, AsyncCallback callback, object asyncState)
        {
            var results = new uDTMList<UnsubscribeResult>();
            lock (values)
            {
                foreach (var id in monitoredItemIds)
                {
                    bool known = monitoredItems.TryGetValue(id, out var item) && item.Item1 == subscriptionId;
                    if (known)
                    {
                        monitoredItems.Remove(id);
                    }
                    results.Add(new UnsubscribeResult(known ? StatusCode.Good : StatusCode.Bad_NodeInvalid));
                }
            }
            return Complete(results, callback, asyncState);
        }

        public uDTMList<UnsubscribeResult> EndUnsubscribe(IAsyncResult asyncResult) => End<uDTMList<UnsubscribeResult>>(asyncResult);

        public IAsyncResult BeginDeleteSubscription(SubscriptionId subscriptionId, AsyncCallback callback, object asyncState)
        {
            lock (values)
            {
                subscriptions.Remove(subscriptionId);
                foreach (var id in monitoredItems.Where(m => m.Value.Item1 == subscriptionId).Select(m => m.Key).ToList())
                {
                    monitoredItems.Remove(id);
                }
            }
            return Complete(null, callback, asyncState);
        }

        public void EndDeleteSubscription(IAsyncResult asyncResult) => End<object>(asyncResult);

        public IAsyncResult BeginBrowse(NodeSpecifier nodeToBrowse, AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void CancelBrowse(IAsyncResult asyncResult) => throw new NotSupportedException();
        public uDTMList<BrowseResult> EndBrowse(IAsyncResult asyncResult) => throw new NotSupportedException();
        public void CancelRead(IAsyncResult asyncResult) { }
        public void CancelWrite(IAsyncResult asyncResult) { }

        /// <summary>
        /// Stores a value and reports it to every monitored item of its node.
        /// </summary>
        private void Store(string nodePath, DataValue value)
        {
            var notifications = new List<Tuple<SubscriptionId, DataChangeCallback, ChangeNotificationData>>();
            lock (values)
            {
                values[nodePath] = value;
                foreach (var item in monitoredItems.Values.Where(m => m.Item2 == nodePath))
                {
                    notifications.Add(Tuple.Create(item.Item1, subscriptions[item.Item1],
                        new ChangeNotificationData(value, StatusCode.Good, DateTime.Now, DateTime.Now, item.Item3, null)));
                }
            }
            foreach (var notification in notifications)
            {
                notification.Item2(notification.Item1, new uDTMList<ChangeNotificationData> { notification.Item3 });
            }
        }

        private static IAsyncResult Complete(object result, AsyncCallback callback, object asyncState)
        {
            var asyncResult = new CompletedResult { AsyncState = asyncState, Result = result };
            callback?.Invoke(asyncResult);
            return asyncResult;
        }

        private static T End<T>(IAsyncResult asyncResult) => (T)((CompletedResult)asyncResult).Result;

        private sealed class CompletedResult : IAsyncResult
        {
            public object Result { get; set; }
            public object AsyncState { get; set; }
            public WaitHandle AsyncWaitHandle { get; } = new ManualResetEvent(true);
            public bool CompletedSynchronously => true;
            public bool IsCompleted => true;
        }
    }
}
