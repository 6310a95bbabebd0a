/*
 * Wraps an int as a DataValue tagged DataType.Int, and defaults to 0 when built with no argument.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class IntValue : DataValue<int>
    {
        public IntValue() : this(0)
        {
        }

        public IntValue(int value) : base(value, DataType.Int)
        {
        }
    }
}
