// Stand-in for the DTM core's connector to its UI (uDTM.Core2.IUDtmUIConnector2), which can't be had
// here: it answers the package instance data (uFdiDtm.Common.PackageInfo as DataContract XML) from a
// file; the package shipped with the start carries a trial licence.
using System.IO;
using uDTM.Core2;

namespace Stubs
{
    public class UDtmUIConnectorStandIn : IUDtmUIConnector2
    {
        private readonly string packageInstanceFile;

        public UDtmUIConnectorStandIn(string packageInstanceFile)
        {
            this.packageInstanceFile = packageInstanceFile;
        }

        public string GetPackageInstanceInfo() => File.Exists(packageInstanceFile) ? File.ReadAllText(packageInstanceFile) : null;
    }
}
