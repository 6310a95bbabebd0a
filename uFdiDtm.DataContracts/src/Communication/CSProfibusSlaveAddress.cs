/*
 * Holds a single bus address byte. Its only constructor takes that byte, so every instance built
 * in code must be given an address.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSProfibusSlaveAddress
    {
        public CSProfibusSlaveAddress(byte busAddress)
        {
            BusAddress = busAddress;
        }

        [DataMember (IsRequired = true)]
        public byte BusAddress { get; set; }
    }
}
