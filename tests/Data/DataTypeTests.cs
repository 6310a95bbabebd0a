/*
 * Tests the common datatypes and device-access types. Verify is checked to reject null required
 * members, to descend into nested members and to reject empty lists. Clone is checked to copy
 * values deeply while ids keep equality. Values are pushed through both DataContract and
 * XmlSerializer. FdiServiceResultException is checked to keep its status code and error info
 * through binary serialization. RoundTrip is shared with ContractTests.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Fdi;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.DeviceAccess;
using Xunit;

namespace Tests.Data
{
    public class DataTypeTests
    {
        /// <summary>
        /// The serializer is built for the declared type T. Any polymorphic member, such as a
        /// DataValue inside a ReadResult, must therefore be listed as a known type on the contract,
        /// or WriteObject throws.
        /// </summary>
        internal static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // Without rewinding, ReadObject would start at the end of the stream and fail.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void VerifyChecksRequiredNestedAndListMembers()
        {
            Assert.Contains("NodePath", Assert.Throws<VerifyException>(() => new NodeSpecifier(null, true).Verify()).Message);
            var nested = new ReadSpecifier(new NodeSpecifier(null, true), AttributeType.Value, new ArrayIndexRange(0, 1));
            // Verify descends into the nested NodeSpecifier, so the inner null path is reported
            // from the outer call.
            Assert.Contains("NodePath", Assert.Throws<VerifyException>(() => nested.Verify()).Message);
            Assert.Contains("list shall not be empty", Assert.Throws<VerifyException>(() => new uDTMList<NodeSpecifier>().Verify()).Message);
            // A one-element list with a set path passes without throwing.
            new uDTMList<NodeSpecifier>(new NodeSpecifier("a/b", true)).Verify();
        }

        [Fact]
        public void VerifyOfAValueWithNullPayloadReportsTheRequiredMember()
        {
            // The payload members carry XmlIgnore or XmlElement before their DataMember attribute.
            Assert.Contains("Value property is required", Assert.Throws<VerifyException>(() => new StringValue(null).Verify()).Message);
            // An empty string is not null, so Verify accepts it: the check is for presence, not
            // content.
            new StringValue("").Verify();
        }

        [Fact]
        public void CloneCopiesDeeplyAndIdsKeepIdentity()
        {
            var result = new ReadResult(new IntValue(7), StatusCode.Good, DateTime.Now, DateTime.Now, new InnerErrorInfo("id"));
            var copy = result.Clone();
            // Clone copies deeply; the copied Value is a separate object with the same number.
            Assert.NotSame(result.Value, copy.Value);
            Assert.Equal(7, ((IntValue)copy.Value).Value);

            var id = new SubscriptionId(5);
            var idCopy = id.Clone();
            // The cloned id equals the original under == and hashes the same, so ids compare by
            // value rather than by reference.
            Assert.True(id == idCopy);
            Assert.Equal(id.GetHashCode(), idCopy.GetHashCode());
            // RevisedUpdateRate keeps the rate given to the constructor, here 5.
            Assert.Equal(5u, idCopy.RevisedUpdateRate);
            // Two freshly made InvokeIds never compare equal, so each construction yields a
            // distinct id.
            Assert.False(new uFDI.Infrastructure.Datatypes.InvokeId() == new uFDI.Infrastructure.Datatypes.InvokeId());
        }

        [Fact]
        public void TypedValuesGoThroughBothSerializers()
        {
            DataValue value = new IntValue(3);
            Assert.Equal(3, value.Value);
            // Value is typed as object, but IntValue's setter casts, so assigning a string throws
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => value.Value = "x");
            // The IntValue survives the round trip through ReadResult's DataValue-typed member and
            // keeps its type.
            Assert.Equal(3, ((DataValue)RoundTrip(new ReadResult(value, StatusCode.Good, DateTime.Now, DateTime.Now, null)).Value).Value);

            var xml = new XmlSerializer(typeof(StringValue));
            var writer = new StringWriter();
            // StringValue also serializes with XmlSerializer; the text must come back unchanged
            // from its XML form.
            xml.Serialize(writer, new StringValue("abc"));
            Assert.Equal("abc", ((StringValue)xml.Deserialize(new StringReader(writer.ToString()))).Value);
        }

        [Fact]
        public void ValuesOfEveryListedKindPassThroughADataValueMember()
        {
            var text = new LocalizedTextValue(new LocalizedText("Druck", "de"));
            var copy = new ReadResult(text, StatusCode.Good, DateTime.Now, DateTime.Now, null).Clone();
            Assert.Equal("Druck", ((LocalizedTextValue)copy.Value).Value.Text);
            // Generic range and array values must pass Clone through a DataValue member like the
            // plain kinds do.
            var range = new RangeValue<short>(new Range<short>(new ShortValue(1), new ShortValue(9)));
            Assert.IsType<RangeValue<short>>(new ChangeNotificationData(range, StatusCode.Good, DateTime.Now, DateTime.Now, 1, null).Clone().Value);
            var array = new ArrayValue<DataValue>(new DataValue[] { new IntValue(1) });
            // The array keeps DataType.Array after cloning.
            Assert.Equal(DataType.Array, new ReadResult(array, StatusCode.Good, DateTime.Now, DateTime.Now, null).Clone().Value.DataType);
        }

        [Fact]
        public void DeviceAccessSpecifiersAndResultsCarryTheirData()
        {
            var write = RoundTrip(new uDTMList<WriteSpecifier>(new WriteSpecifier(new NodeSpecifier("dev/pv", false), new FloatValue(1.5f))));
            Assert.Equal("dev/pv", write[0].Node.NodePath);
            Assert.Equal(1.5f, ((FloatValue)write[0].Value).Value);
            // A list that has been through the round trip still passes Verify.
            write.Verify();
            var result = RoundTrip(new WriteResult(StatusCode.Bad_NotWritable, new InnerErrorInfo("dev/pv")));
            Assert.Equal(StatusCode.Bad_NotWritable, result.ResultCode);
            // This constructor overload leaves the index range unset. Verify then names Range,
            // unlike the overload given an ArrayIndexRange above.
            Assert.Contains("Range", Assert.Throws<VerifyException>(() => new ReadSpecifier(new NodeSpecifier("n", true), AttributeType.Value).Verify()).Message);
        }

        [Fact]
        public void ServiceResultExceptionKeepsItsStatusCode()
        {
            var e = new FdiServiceResultException("m", null, StatusCode.Bad_Timeout, new InnerErrorInfo("sym"));
            Assert.IsAssignableFrom<FdiException>(e);
            Assert.Equal(StatusCode.Bad_Timeout, e.StatusCode);
            // The message-only constructor defaults StatusCode to Bad.
            Assert.Equal(StatusCode.Bad, new FdiServiceResultException("m").StatusCode);
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            var stream = new MemoryStream();
            // Surviving BinaryFormatter requires the exception to carry StatusCode and ErrorInfo
            // through its serialization data, not just the base exception fields.
            formatter.Serialize(stream, e);
            stream.Position = 0;
            var copy = (FdiServiceResultException)formatter.Deserialize(stream);
            Assert.Equal(StatusCode.Bad_Timeout, copy.StatusCode);
            Assert.Equal("sym", copy.ErrorInfo.SymbolicId);
        }
    }
}
