using System;

namespace uDTM.Common
{
    /// <summary>
    /// Log sink of the DTM and its UI.
    /// </summary>
    public interface ILogger
    {
        void Info(string message);

        void Error(string message);

        void Exception(string message, Exception exception);
    }
}
