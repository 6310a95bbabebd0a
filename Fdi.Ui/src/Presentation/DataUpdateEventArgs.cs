using System;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.DeviceAccess;

namespace Fdi.Ui.Presentation
{
    /// <summary>
    /// A new value of a data item and its status.
    /// </summary>
    public class DataUpdateEventArgs : EventArgs
    {
        public DataUpdateEventArgs(DataValue value, StatusCode statusCode)
        {
            Value = value;
            StatusCode = statusCode;
        }

        public DataValue Value { get; private set; }

        public StatusCode StatusCode { get; private set; }
    }
}
