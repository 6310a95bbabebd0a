/*
 * Declares lock entry and lock exit on a NodeSpecifier as Begin/End pairs; each End takes the
 * IAsyncResult that its Begin returned.
 */
using System;

namespace uFDI.Infrastructure.DeviceAccess
{
    public interface IAccessControl
    {
        IAsyncResult BeginInitLock(NodeSpecifier node, string context, AsyncCallback callback, Object asyncState);
        void EndInitLock(IAsyncResult asyncResult);

        IAsyncResult BeginExitLock(NodeSpecifier node, AsyncCallback callback, Object asyncState);
        void EndExitLock(IAsyncResult asyncResult);
    }
}
