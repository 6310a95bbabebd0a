using System;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// Entry point grouping device model, direct access and access control.
    /// </summary>
    public interface IDeviceAccess
    {
        #region Interface Properties

        /// <summary>
        /// Version of the interface used by the API side.
        /// </summary>
        Version Version { get; }

        /// <summary>
        /// Online access availability for the Api side. 
        /// If no online access, it's possible to use only direct access, device model and access control offline.
        /// </summary>
        Boolean OnlineAccessAvailable { get; }

        /// <summary>
        /// Online device model participant
        /// </summary>
        IDeviceModel DeviceModel { get; }

        /// <summary>
        /// Direct access participant
        /// </summary>
        IDirectAccess DirectAccess { get; }

        /// <summary>
        /// Access control participant
        /// </summary>
        IAccessControl AccessControl { get; }

        #endregion
    }
}
