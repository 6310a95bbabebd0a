/*
 * Abstract base of every typed value. It stores a DataType tag and exposes the payload as an
 * untyped object through the GetValue and SetValue hooks, which DataValue<T> implements. The long
 * KnownType list lets DataContractSerializer accept each listed concrete subclass wherever a
 * DataValue is declared, including the closed RangeValue<T> forms and ArrayValue<DataValue>.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(IntValue))]
    [KnownType(typeof(ByteValue))]
    [KnownType(typeof(UIntValue))]
    [KnownType(typeof(LongValue))]
    [KnownType(typeof(ULongValue))]
    [KnownType(typeof(StringValue))]
    [KnownType(typeof(EUInfoValue))]
    [KnownType(typeof(BooleanValue))]
    [KnownType(typeof(SByteValue))]
    [KnownType(typeof(DoubleValue))]
    [KnownType(typeof(FloatValue))]
    [KnownType(typeof(ShortValue))]
    [KnownType(typeof(ArrayValue<DataValue>))]
    [KnownType(typeof(RangeValue<bool>))]
    [KnownType(typeof(RangeValue<double>))]
    [KnownType(typeof(RangeValue<byte>))]
    [KnownType(typeof(RangeValue<EnumEntry>))]
    [KnownType(typeof(RangeValue<EUInfo>))]
    [KnownType(typeof(RangeValue<DateTime>))]
    [KnownType(typeof(RangeValue<byte[]>))]
    [KnownType(typeof(RangeValue<string>))]
    [KnownType(typeof(RangeValue<float>))]
    [KnownType(typeof(RangeValue<ulong>))]
    [KnownType(typeof(RangeValue<long>))]
    [KnownType(typeof(RangeValue<uint>))]
    [KnownType(typeof(RangeValue<int>))]
    [KnownType(typeof(RangeValue<TimeSpan>))]
    [KnownType(typeof(RangeValue<short>))]
    [KnownType(typeof(RangeValue<sbyte>))]
    [KnownType(typeof(RangeValue<ushort>))]
    [KnownType(typeof(RangeValue<LocalizedText>))]
    [KnownType(typeof(LocalizedTextValue))]
    [KnownType(typeof(UShortValue))]
    [KnownType(typeof(NullValue))]
    [KnownType(typeof(EnumValue))]
    [KnownType(typeof(DateTimeValue))]
    [KnownType(typeof(TimeSpanValue))]
    [KnownType(typeof(BinaryValue))]
    [KnownType(typeof(TimeSpan))]
    public abstract class DataValue : uFdiDataType<DataValue>
    {
        // DataValue<T> implements this by returning its typed Value boxed as object.
        protected abstract object GetValue();
        // DataValue<T> implements this by casting the object to T and throws InvalidCastException
        // when the types do not match.
        protected abstract void SetValue(object value);

        [DataMember(IsRequired = true)]
        public DataType DataType { get; set; }

        // Kept out of XML serialization so that the payload is written only once, through ValXml.
        [System.Xml.Serialization.XmlIgnore]
        public virtual object Value
        {
            get
            {
                return GetValue();
            }
            set
            {
                SetValue(value);
            }
        }

        // XmlSerializer writes the payload here under the element name Value; it calls the same
        // hooks as Value, so both properties always read and write the same data.
        [System.Xml.Serialization.XmlElement(ElementName = "Value")]
        public object ValXml
        {
            get
            {
                return GetValue();
            }
            set
            {
                SetValue(value);
            }
        }

        // Internal, so only this assembly can derive straight from DataValue; each subclass
        // supplies its tag here.
        internal DataValue(DataType dataType)
        {
            this.DataType = dataType;
        }
    }
}
