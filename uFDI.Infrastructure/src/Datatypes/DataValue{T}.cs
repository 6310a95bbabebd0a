/*
 * Keeps the payload as a strongly typed Value that hides the base object property, and joins the
 * base's untyped access to it through GetValue and SetValue.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public class DataValue<T> : DataValue
    {
        [System.Xml.Serialization.XmlIgnore]
        [DataMember(IsRequired = true)]
        public new T Value { get; set; }

        protected override object GetValue()
        {
            return Value;        
        }
        protected override void SetValue(object value)
        {
            try
            {
                // This is an unboxing cast, so the type must match exactly: a boxed int passed to
                // a DataValue<long> throws.
                Value = (T)value;
            }
            catch (InvalidCastException ex)
            {
                // Thrown again with a message naming the property; the first exception stays as
                // InnerException.
                throw new InvalidCastException("Setting of property Value failed.", ex);
            } 
        }
        protected internal DataValue(T value, DataType dataType) : base(dataType)
        {
            Value = value;
        }
    }
}
