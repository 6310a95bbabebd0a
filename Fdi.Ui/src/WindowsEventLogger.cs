/*
 * Writes one message per call to the Windows Application event log, opening an EventLog, setting a
 * fixed source and disposing it after the write.
 */
namespace Fdi.Ui
{
        using System.Diagnostics;
        public class WindowsEventLogger
        {
            private const string EVENT_LOG_NAME = "Application";
            private const string EVENT_LOG_SOURCE = "Application";

            public static void Log(string message, EventLogEntryType logEntryType, int eventId = 0)
            {

                // Create an instance of EventLog
                using (var eventLog = new EventLog(EVENT_LOG_NAME))
                {
                    // WriteEntry requires a Source, so the log name is reused as the source.
                    eventLog.Source = EVENT_LOG_SOURCE;

                    // Write an entry to the event log.
                    eventLog.WriteEntry(message, logEntryType, eventId);
                }
            }


        }
        
}
