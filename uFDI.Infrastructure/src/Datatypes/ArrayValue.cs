using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    /// <summary>
    /// Array payload tagged DataType.Array; defaults to a null array.
    /// </summary>
    [Serializable]
    [DataContract]
    public sealed class ArrayValue<T> : DataValue<T[]>
    {
        public ArrayValue() : this(null)
        {
        }

        public ArrayValue(T[] value) : base(value, DataType.Array)
        {
        }
    }
}
