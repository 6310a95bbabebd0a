namespace uDTM.Core2
{
    /// <summary>
    /// Connects the DTM core to its UI.
    /// </summary>
    public interface IUDtmUIConnector2
    {
        /// <summary>
        /// The package instance (uFdiDtm.Common.PackageInfo) as DataContract XML; null or empty
        /// when the core has none.
        /// </summary>
        string GetPackageInstanceInfo();
    }
}
