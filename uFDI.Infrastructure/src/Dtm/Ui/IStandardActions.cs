/*
 * Describes the Apply, Close and Help actions a UI offers: the current items can be read as a
 * list, an action is invoked through a Begin/End pair, and an event reports a replacement list.
 */
using System;
using System.Runtime.Serialization;
using uFDI.Infrastructure.Datatypes;

namespace uFDI.Infrastructure.Dtm.Ui
{
    public interface IStandardActions
    {
        uDTMList<StandardActionItem> ActionItemSet { get; }

        IAsyncResult BeginInvokeStandardAction(StandardActionId action, AsyncCallback callback, object asyncState);

        void EndInvokeStandardAction(IAsyncResult asyncResult);

        event StandardActionsChangedHandler StandardActionItemSetChanged;
    }

    public delegate void ProgressCallback(ProgressInfo progressInfo);

    /// <summary>
    /// Handlers receive the complete new item list rather than only the entries that changed.
    /// </summary>
    public delegate void StandardActionsChangedHandler(uDTMList<StandardActionItem> newActionItemSet);

    [Serializable]
    [DataContract]
    public enum StandardActionId
    {
        [EnumMember]
        Apply = 0,
        [EnumMember]
        Close = 1,
        [EnumMember]
        Help = 2
    }

}
