using System;
using System.Collections.Generic;
using System.Linq;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.DeviceAccess;

namespace Fdi.Ui.Presentation
{
    /// <summary>
    /// The device nodes the view models show: each AddDataItem subscribes a node path through the
    /// device model and returns a client handle; the subscription's values update the node's DataItem.
    /// </summary>
    public class DataItemStore
    {
        private readonly IDeviceModel _deviceModel;
        private readonly object _sync = new object();
        private readonly Dictionary<string, DataItem> _items = new Dictionary<string, DataItem>();
        private readonly Dictionary<uint, DataItem> _itemsByHandle = new Dictionary<uint, DataItem>();
        private readonly Dictionary<uint, MonitoredItemId> _monitoredItems = new Dictionary<uint, MonitoredItemId>();
        private SubscriptionId _subscriptionId;
        private uint _lastHandle;

        internal DataItemStore(IDeviceModel deviceModel)
        {
            _deviceModel = deviceModel;
        }

        /// <summary>
        /// Gets the data item of a node path, or null when the path is not in the store.
        /// </summary>
        public DataItem this[string nodePath]
        {
            get
            {
                lock (_sync)
                {
                    DataItem item;
                    return _items.TryGetValue(nodePath, out item) ? item : null;
                }
            }
        }

        /// <summary>
        /// Subscribes the node path and returns the client handle at once; completed gets the
        /// subscribe result. A failed subscription leaves the item with CommReadFailed.
        /// </summary>
        public uint AddDataItem(string nodePath, Action<StatusCode> completed)
        {
            uint handle;
            DataItem item;
            SubscriptionId subscriptionId;
            lock (_sync)
            {
                if (_subscriptionId == null)
                {
                    _subscriptionId = _deviceModel.EndCreateSubscription(_deviceModel.BeginCreateSubscription(0, OnDataChange, null, null));
                }
                subscriptionId = _subscriptionId;
                handle = ++_lastHandle;
                if (!_items.TryGetValue(nodePath, out item))
                {
                    item = new DataItem(nodePath);
                    _items[nodePath] = item;
                }
                _itemsByHandle[handle] = item;
            }

            var monitoredItem = new MonitoredItemSpecifier(new NodeSpecifier(nodePath, true), AttributeType.Value, handle, 0);
            _deviceModel.BeginSubscribe(subscriptionId, new uDTMList<MonitoredItemSpecifier> { monitoredItem }, false, asyncResult =>
            {
                var result = _deviceModel.EndSubscribe(asyncResult)[0];
                if (result.ResultCode.IsGood())
                {
                    bool removed;
                    lock (_sync)
                    {
                        removed = !_itemsByHandle.ContainsKey(handle);
                        if (!removed)
                        {
                            _monitoredItems[handle] = result.MonitoredItemId;
                        }
                    }

                    // RemoveDataItem ran before the subscription completed and found nothing to unsubscribe.
                    if (removed)
                    {
                        _deviceModel.BeginUnsubscribe(subscriptionId, new uDTMList<MonitoredItemId> { result.MonitoredItemId }, asyncResult => _deviceModel.EndUnsubscribe(asyncResult), null);
                    }
                }
                else
                {
                    item.Update(null, StatusCode.CommReadFailed);
                }
                completed(result.ResultCode);
            }, null);
            return handle;
        }

        /// <summary>
        /// Unsubscribes the item of a client handle; completed gets the result. The node leaves the
        /// store when its last handle is removed.
        /// </summary>
        public void RemoveDataItem(uint clientHandle, Action<StatusCode> completed)
        {
            DataItem item;
            MonitoredItemId monitoredItemId;
            lock (_sync)
            {
                if (!_itemsByHandle.TryGetValue(clientHandle, out item))
                {
                    completed(StatusCode.Bad_NodeInvalid);
                    return;
                }
                _itemsByHandle.Remove(clientHandle);
                if (!_itemsByHandle.Values.Contains(item))
                {
                    _items.Remove(item.NodePath);
                }
                if (_monitoredItems.TryGetValue(clientHandle, out monitoredItemId))
                {
                    _monitoredItems.Remove(clientHandle);
                }
            }

            // An item whose subscription failed has nothing to unsubscribe.
            if (monitoredItemId == null)
            {
                completed(StatusCode.Good);
                return;
            }

            _deviceModel.BeginUnsubscribe(_subscriptionId, new uDTMList<MonitoredItemId> { monitoredItemId },
                asyncResult => completed(_deviceModel.EndUnsubscribe(asyncResult)[0].ResultCode), null);
        }

        /// <summary>
        /// Deletes the store's subscription, if it made one, and with it all its monitored items.
        /// </summary>
        internal void DeleteSubscription()
        {
            SubscriptionId subscriptionId;
            lock (_sync)
            {
                subscriptionId = _subscriptionId;
                _subscriptionId = null;
                _monitoredItems.Clear();
            }
            if (subscriptionId != null)
            {
                _deviceModel.BeginDeleteSubscription(subscriptionId, asyncResult => _deviceModel.EndDeleteSubscription(asyncResult), null);
            }
        }

        private void OnDataChange(SubscriptionId subscriptionId, uDTMList<ChangeNotificationData> values)
        {
            foreach (var data in values)
            {
                DataItem item;
                lock (_sync)
                {
                    _itemsByHandle.TryGetValue(data.ClientHandle, out item);
                }
                if (item != null)
                {
                    item.Update(data.Value, data.StatusCode);
                }
            }
        }
    }
}
