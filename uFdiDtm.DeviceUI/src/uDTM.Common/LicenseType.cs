using System.Runtime.Serialization;

namespace uDTM.Common
{
    /// <summary>
    /// Licence of a package instance. The values are those of uFdiDtm.DataContracts.LicenseType;
    /// Trail is its Trial, and also default(LicenseType).
    /// </summary>
    [DataContract]
    public enum LicenseType
    {
        [EnumMember]
        Trail = 0,
        [EnumMember]
        DeviceType = 1,
        [EnumMember]
        Bulk = 2,
        [EnumMember]
        Invalid = 3,
    }
}
