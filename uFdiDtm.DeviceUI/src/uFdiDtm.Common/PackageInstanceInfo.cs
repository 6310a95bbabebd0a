using System.Runtime.Serialization;
using uDTM.Common;

namespace uFdiDtm.Common
{
    /// <summary>
    /// Information of one package instance: its licence.
    /// </summary>
    [DataContract]
    public class PackageInstanceInfo
    {
        [DataMember(IsRequired = true)]
        public LicenseType LicenseType { get; set; }
    }
}
