/*
 * Declares a direct-access session as three Begin/End pairs: init with a context string, transfers
 * whose End returns a string, and exit with an invalidateCache flag.
 */
using System;

namespace uFDI.Infrastructure.DeviceAccess
{
    public interface IDirectAccess
    {
        IAsyncResult BeginInitDirectAccess(String context, AsyncCallback callback, Object asyncState);
        void EndInitDirectAccess(IAsyncResult asyncResult);

        IAsyncResult BeginTransfer(string sendData, AsyncCallback callback, object asyncState);
        string EndTransfer(IAsyncResult asyncResult);

        IAsyncResult BeginExitDirectAccess(Boolean invalidateCache, AsyncCallback callback, Object asyncState);
        void EndExitDirectAccess(IAsyncResult asyncResult);
    }
}
