/*
 * Defines the HART reply types. A five-byte long address is one of them. The response carries the
 * command number, a burst flag, optional data, a status object and a service error. The status
 * holds one required device code and two optional codes. The response holds its status by
 * reference, so serializing a response nests the CSHartStatus contract inside it.
 */
using System;
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSHartLongAddress
    {
        public CSHartLongAddress()
        {
        }

        /// <summary>
        /// Keeps the five bytes in the given order as Address1 to Address5, and nothing here
        /// combines them into one value.
        /// </summary>
        public CSHartLongAddress(byte address1, byte address2, byte address3, byte address4, byte address5)
        {
            Address1 = address1;
            Address2 = address2;
            Address3 = address3;
            Address4 = address4;
            Address5 = address5;
        }

        [DataMember (IsRequired = true)]
        public byte Address1 { get; set; }

        [DataMember (IsRequired = true)]
        public byte Address2 { get; set; }

        [DataMember (IsRequired = true)]
        public byte Address3 { get; set; }

        [DataMember (IsRequired = true)]
        public byte Address4 { get; set; }

        [DataMember (IsRequired = true)]
        public byte Address5 { get; set; }
    }

    [DataContract]
    public class CSHartTransactionResponse
        : CSTransactionResponse
    {
        public CSHartTransactionResponse()
        {
        }

        /// <summary>
        /// Stores communicationRef in the inherited CommunicationReference. CommunicationData stays
        /// null and ServiceError stays 0 until they are set separately.
        /// </summary>
        public CSHartTransactionResponse(Guid communicationRef, int commandNumber, bool burstFrame, CSHartStatus status)
        {
            CommunicationReference = communicationRef;
            CommandNumber = commandNumber;
            BurstFrame = burstFrame;
            Status = status;
        }

        [DataMember (IsRequired = true)]
        public bool BurstFrame { get; set; }

        [DataMember (IsRequired = true)]
        public int CommandNumber { get; set; }

        [DataMember (IsRequired = false)]
        public byte[] CommunicationData { get; set; }

        [DataMember (IsRequired = true)]
        public CSHartStatus Status { get; set; }

        [DataMember (IsRequired = true)]
        public int ServiceError { get; set; }
    }

    [DataContract]
    public class CSHartStatus
    {
        public CSHartStatus()
        {
        }

        public CSHartStatus(int deviceStatus)
        {
            DeviceStatus = deviceStatus;
        }

        /// <summary>
        /// Nullable and optional, so when the value is absent from incoming data it stays null.
        /// Unlike the required DeviceStatus, this keeps "no value" apart from a code of 0.
        /// </summary>
        [DataMember (IsRequired = false)]
        public int? CommandStatus { get; set; }

        [DataMember (IsRequired = false)]
        public int? CommunicationStatus { get; set; }

        [DataMember (IsRequired = true)]
        public int DeviceStatus { get; set; }
    }
}
