/*
 * Holds the latest value and status of one device node path; DataItemStore calls Update with each
 * new value or a failure, and Update raises DataUpdated.
 */
using System;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.DeviceAccess;

namespace Fdi.Ui.Presentation
{
    /// <summary>
    /// The last value and status of a subscribed device node; DataUpdated reports each new value.
    /// </summary>
    public class DataItem
    {
        internal DataItem(string nodePath)
        {
            NodePath = nodePath;
            // Until the first Update, Value stays null and this status marks it as not yet read.
            StatusCode = StatusCode.Uncertain_InitialValue;
        }

        public string NodePath { get; private set; }

        public DataValue Value { get; private set; }

        public StatusCode StatusCode { get; private set; }

        public event EventHandler<DataUpdateEventArgs> DataUpdated;

        internal void Update(DataValue value, StatusCode statusCode)
        {
            Value = value;
            StatusCode = statusCode;
            // A local copy, so a handler removed after the null check can't be called as null.
            var handler = DataUpdated;
            if (handler != null)
            {
                handler(this, new DataUpdateEventArgs(value, statusCode));
            }
        }
    }
}
