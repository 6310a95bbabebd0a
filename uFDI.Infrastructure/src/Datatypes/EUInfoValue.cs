/*
 * Wraps an EUInfo engineering-unit record as a DataValue tagged DataType.EngineeringUnit; the
 * default constructor leaves it null.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class EUInfoValue : DataValue<EUInfo>
    {
        public EUInfoValue() : this(null)
        {
        }

        public EUInfoValue(EUInfo value) : base(value, DataType.EngineeringUnit)
        {
        }

    }
}
