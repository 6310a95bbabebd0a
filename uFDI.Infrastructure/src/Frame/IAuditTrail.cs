/*
 * Receives a batch of audit-trail notifications together with a description and a flag marking
 * them as online.
 */
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.Frame.AuditTrail;

namespace uFDI.Infrastructure.Frame
{
    public interface IAuditTrail
    {
        void Notify(uDTMList<AuditTrailNotification> auditTrailNotifications, string description, bool isOnlineNotification);
    }
}
