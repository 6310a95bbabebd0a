/*
 * Exposes a list of action items, a Begin/End pair that invokes an action chosen by an int, and an
 * event whose handler receives a new list of action items.
 */
using uFDI.Infrastructure.Datatypes;
using System;

namespace uFDI.Infrastructure.Dtm.Ui
{ 
    public delegate void ApplicationSpecificActionsChangedHandler(uDTMList<ApplicationSpecificActionItem> newActionItemSet);

    public interface IApplicationSpecificActions
    {
        uDTMList<ApplicationSpecificActionItem> ApplicationSpecificActionItemSet { get; }
        /// <summary>
        /// The action is picked by an int, not by an item object from the set.
        /// </summary>
        IAsyncResult BeginInvokeApplicationSpecificAction(int action, AsyncCallback callback, object asyncState);
        void EndInvokeApplicationSpecificAction(IAsyncResult asyncResult);

        event ApplicationSpecificActionsChangedHandler ApplicationSpecificActionItemSetChanged;
    }
}
