/*
 * Describes a device by IP address, instance number and station name, and overrides the base
 * transform to join them into one semicolon-separated string.
 */
using System.Net;
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSPNDeviceAddress
        : CSProtocolDeviceAddress
    {
        public CSPNDeviceAddress()
        {
        }

        [DataMember (IsRequired = true)]
        public IPAddress IpAddress { get; set; }

        [DataMember (IsRequired = true)]
        public int DeviceInstance { get; set; }

        [DataMember (IsRequired = true)]
        public string NameOfStation { get; set; }

        protected override string TransformDeviceAddress()
        {
            // For example, DeviceInstance 3 and NameOfStation io-1 give the IP text followed by
            // ;3;io-1. A null IpAddress or name formats as empty text, which leaves just ;3; in
            // that case.
            return string.Format("{0};{1};{2}", IpAddress, DeviceInstance, NameOfStation);
        }
    }
}
