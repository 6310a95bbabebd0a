/*
 * Defines two Profibus address types. The device address is one bus byte plus optional readable
 * and writable flags. The network address is an Api byte, an Scl byte and a MAC byte array.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSProfibusDeviceAddress
    {
        public CSProfibusDeviceAddress()
        {
        }

        public CSProfibusDeviceAddress(byte busAddress)
        {
            BusAddress = busAddress;
        }

        [DataMember (IsRequired = true)] 
        public byte BusAddress { get; set; }

        /// <summary>
        /// A nullable and optional flag, so null means the value was not given, which is distinct
        /// from false.
        /// </summary>
        [DataMember (IsRequired = false)] 
        public bool? IsReadable { get; set; }

        [DataMember (IsRequired = false)] 
        public bool? IsWritable { get; set; }
    }

    [DataContract]
    public class CSProfibusNetworkAddress
    {
        public CSProfibusNetworkAddress()
        {
        }

        /// <summary>
        /// The MAC array is kept by reference, and its length is not checked.
        /// </summary>
        public CSProfibusNetworkAddress(byte api, byte scl, byte[] networkMacAddress)
        {
            Api = api;
            Scl = scl;
            NetworkMacAddress = networkMacAddress;
        }

        [DataMember (IsRequired = true)] 
        public byte Api { get; set; }

        [DataMember (IsRequired = true)] 
        public byte[] NetworkMacAddress { get; set; }

        [DataMember (IsRequired = true)] 
        public byte Scl { get; set; }
    }


}
