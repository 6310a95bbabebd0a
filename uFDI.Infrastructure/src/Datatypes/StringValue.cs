/*
 * Wraps a string as a DataValue tagged DataType.String, and defaults to null when built with no
 * argument.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class StringValue : DataValue<string>
    {
        public StringValue() : this(null)
        {
        }

        public StringValue(string value) : base(value, DataType.String)
        {
        }
    }
}
