using System.Runtime.Serialization;
using uFdiDtm.DataContracts.Catalog;

namespace uFdiDtm.Common
{
    /// <summary>
    /// An installed FDI package: its catalogue entry and the information of this instance.
    /// </summary>
    [DataContract]
    public class PackageInfo
    {
        [DataMember(IsRequired = true)]
        public CatalogItem CatalogItem { get; set; }

        [DataMember]
        public PackageInstanceInfo InstanceInfo { get; set; }
    }
}
