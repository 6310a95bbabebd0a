/*
 * Declares browse, read, write and subscription operations as Begin/End pairs; each End takes the
 * IAsyncResult that its Begin returned, and browse, read and write also offer a Cancel that takes
 * that same result. Subscriptions follow an order: EndCreateSubscription yields the SubscriptionId
 * that Subscribe, Unsubscribe and DeleteSubscription take, and the DataChangeCallback given at
 * creation receives lists of ChangeNotificationData tagged with that id.
 */
using System;
using uFDI.Infrastructure.Datatypes;

namespace uFDI.Infrastructure.DeviceAccess
{
    public delegate void DataChangeCallback(SubscriptionId subscriptionId, uDTMList<ChangeNotificationData> values);

    public interface IDeviceModel
    {
        IAsyncResult BeginBrowse(NodeSpecifier nodeToBrowse, AsyncCallback callback, object asyncState);
        void CancelBrowse(IAsyncResult asyncResult);
        uDTMList<BrowseResult> EndBrowse(IAsyncResult asyncResult);

        /// <summary>
        /// The request list and the result list are both uDTMList, whose Verify rejects an empty
        /// list.
        /// </summary>
        IAsyncResult BeginRead(uDTMList<ReadSpecifier> attributesToRead, bool returnInnerErrorInfo, UInt32 maxAge, AsyncCallback callback, object asyncState);
        void CancelRead(IAsyncResult asyncResult);
        uDTMList<ReadResult> EndRead(IAsyncResult asyncResult);

        IAsyncResult BeginWrite(uDTMList<WriteSpecifier> variablesToWrite, bool returnInnerErrorInfo, AsyncCallback callback, object asyncState);
        void CancelWrite(IAsyncResult asyncResult);
        uDTMList<WriteResult> EndWrite(IAsyncResult asyncResult);

        IAsyncResult BeginCreateSubscription(UInt32 requestedUpdateRate, DataChangeCallback dataChangeCallback, AsyncCallback callback, object asyncState);
        SubscriptionId EndCreateSubscription(IAsyncResult asyncResult);

        IAsyncResult BeginSubscribe(SubscriptionId subscriptionId, uDTMList<MonitoredItemSpecifier> monitoredItemsToAdd, bool returnInnerErrorInfo, AsyncCallback callback, object asyncState);
        uDTMList<SubscribeResult> EndSubscribe(IAsyncResult asyncResult);

        /// <summary>
        /// Items are removed by their MonitoredItemId values, not by the specifiers that were used
        /// to add them.
        /// </summary>
        IAsyncResult BeginUnsubscribe(SubscriptionId subscriptionId, uDTMList<MonitoredItemId> monitoredItemIds, AsyncCallback callback, object asyncState);
        uDTMList<UnsubscribeResult> EndUnsubscribe(IAsyncResult asyncResult);

        IAsyncResult BeginDeleteSubscription(SubscriptionId subscriptionId, AsyncCallback callback, object asyncState);
        void EndDeleteSubscription(IAsyncResult asyncResult);
    }
}
