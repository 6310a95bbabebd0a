/*
 * Wraps a 64-bit integer as a data value, passing DataType.Long to its base.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable, DataContractAttribute(IsReference = false)]
    public sealed class LongValue : DataValue<Int64>
    {
        /// <summary>
        /// Defaults to zero through the value constructor.
        /// </summary>
        public LongValue() : this(0)
        {

        }

        public LongValue(Int64 value)
            : base(value, DataType.Long)
        {

        }
    }
}
