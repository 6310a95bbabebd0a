/*
 * Exercises the DataItemStore of a DeviceContext. Adding an item subscribes it to its node, and
 * the device's changes raise DataUpdated until the item is removed or the subscription is deleted.
 * Each add or remove reports a StatusCode to its callback. An unknown node still gets an item in
 * the store, marked CommReadFailed.
 */
using System.Collections.Generic;
using Fdi.Ui.Presentation;
using Stubs;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.DeviceAccess;
using Xunit;

namespace Tests.Ui
{
    public class DataItemStoreTests
    {
        [Fact]
        public void ItemsFollowTheDeviceUntilRemoved()
        {
            var device = new DeviceModelStandIn { ["/p"] = new DoubleValue(1) };
            var store = new DeviceContext(device, null).DataItemStore;
            var results = new List<StatusCode>();
            // RemoveDataItem takes the handle returned here; for a known node the callback
            // receives Good.
            var handle = store.AddDataItem("/p", results.Add);
            var item = store["/p"];
            Assert.Equal(1.0, item.Value.Value);

            var values = new List<object>();
            item.DataUpdated += (s, e) => values.Add(e.Value.Value);
            device["/p"] = new DoubleValue(2);
            Assert.Equal(new object[] { 2.0 }, values);

            // After removal, changes no longer reach the item and the store's indexer returns
            // null.
            store.RemoveDataItem(handle, results.Add);
            device["/p"] = new DoubleValue(3);
            Assert.Equal(new object[] { 2.0 }, values);
            Assert.Null(store["/p"]);
            Assert.Equal(new[] { StatusCode.Good, StatusCode.Good }, results.ToArray());
        }

        [Fact]
        public void DeletingTheSubscriptionEndsTheUpdates()
        {
            var device = new DeviceModelStandIn { ["/p"] = new DoubleValue(1) };
            var store = new DeviceContext(device, null).DataItemStore;
            var results = new List<StatusCode>();
            var handle = store.AddDataItem("/p", results.Add);
            // The item stays in the store but keeps its last value 1.0 and receives no further
            // changes.
            store.DeleteSubscription();
            device["/p"] = new DoubleValue(2);
            Assert.Equal(1.0, store["/p"].Value.Value);
            store.RemoveDataItem(handle, results.Add);
            Assert.Equal(new[] { StatusCode.Good, StatusCode.Good }, results.ToArray());
        }

        [Fact]
        public void UnknownNodeReportsTheFailure()
        {
            var store = new DeviceContext(new DeviceModelStandIn(), null).DataItemStore;
            var results = new List<StatusCode>();
            var handle = store.AddDataItem("/missing", results.Add);
            Assert.Equal(StatusCode.CommReadFailed, store["/missing"].StatusCode);
            store.RemoveDataItem(handle, results.Add);
            // Removing the same handle twice gives, in order, Bad_NodeInvalid from the add, Good
            // from the first removal and Bad_NodeInvalid from the second.
            store.RemoveDataItem(handle, results.Add);
            Assert.Equal(new[] { StatusCode.Bad_NodeInvalid, StatusCode.Good, StatusCode.Bad_NodeInvalid }, results.ToArray());
        }
    }
}
