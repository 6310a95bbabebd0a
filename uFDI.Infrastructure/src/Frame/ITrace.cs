/*
 * Defines trace severity flags and the tracing sink that receives them.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Frame
{
    [Serializable]
    [DataContract]
    [Flags]
    public enum TraceEventTypes
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Critical = 1,
        [EnumMember]
        Error = 2,
        [EnumMember]
        Warning = 4,
        [EnumMember]
        Information = 8,
        [EnumMember]
        Verbose = 16
    }

    public interface ITrace
    {
        void TraceData(TraceEventTypes eventType, string classification, string message, params object[] data);

        void TraceEvent(TraceEventTypes eventType, string classification, string message);
    }
}
