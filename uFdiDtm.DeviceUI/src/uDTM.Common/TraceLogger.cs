using System;
using System.Diagnostics;

namespace uDTM.Common
{
    /// <summary>
    /// Writes the log to System.Diagnostics.Trace, so the frame's trace listeners collect it.
    /// </summary>
    public class TraceLogger : ILogger
    {
        public void Info(string message)
        {
            Trace.TraceInformation(message);
        }

        public void Error(string message)
        {
            Trace.TraceError(message);
        }

        public void Exception(string message, Exception exception)
        {
            Trace.TraceError("{0}{1}{2}", message, Environment.NewLine, exception);
        }
    }
}
