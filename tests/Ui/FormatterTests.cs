/*
 * Covers Formatter's C-style Printf and Scanf, including EDD format strings written without a
 * leading percent sign and the culture's decimal separator. It also covers turning XML text into
 * CLR values, and DataValidator.CheckRanges over range lists.
 */
using System;
using System.Globalization;
using Fdi.Ui.Common.Utilities;
using uFdiDtm.DataContracts.ActionManagement;
using Xunit;

namespace Tests.Ui
{
    public class FormatterTests
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        /// <summary>
        /// Each row gives a format, a value and the expected text, as C printf writes them. %g
        /// turns to exponent form below 1e-4 and past six significant digits, %% gives a percent
        /// sign, - aligns left, + and 0 add a sign and zero padding, and # puts 0x before hex.
        /// </summary>
        [Theory]
        [InlineData("%.2f s", 3.14159, "3.14 s")]
        [InlineData("%g", 0.0001, "0.0001")]
        [InlineData("%g", 0.00001, "1e-05")]
        [InlineData("%g", 123456789.0, "1.23457e+08")]
        [InlineData("%.3e", 1234.56, "1.235e+03")]
        [InlineData("%5d|%%", 42.0, "   42|%")]
        [InlineData("%-5d|", -42.0, "-42  |")]
        [InlineData("%+08.2f", 3.5, "+0003.50")]
        [InlineData("%#x", 255.0, "0xff")]
        public void PrintfFormatsAsC(string format, double value, string expected)
        {
            Assert.Equal(expected, Formatter.Printf(format, value, Invariant));
        }

        [Fact]
        public void PrintfUsesTheCultureSeparator()
        {
            // de-DE writes a comma in place of the decimal point.
            Assert.Equal("1,5", Formatter.Printf("%g", 1.5, new CultureInfo("de-DE")));
        }

        [Fact]
        public void AnEddFormatWithoutPercentIsOneConversionAndOtherTextStays()
        {
            // 6.2f, written without a percent sign, is read as one conversion, and the leading
            // space in the input is skipped.
            Assert.Equal(12.5, Formatter.Scanf("6.2f", TypeCode.Double, " 12.50", Invariant));
            // kPa holds no conversion, so the text is printed as it stands and the value does not
            // appear.
            Assert.Equal("kPa", Formatter.Printf("kPa", 12.5, Invariant));
        }

        [Fact]
        public void ScanfReadsTheNumberInsideTheFormatText()
        {
            // The literal text around the conversion must match: " s" fits, " h" yields null, and
            // "2,5x" under the invariant culture also yields null.
            Assert.Equal(2.5, Formatter.Scanf("%.2f s", TypeCode.Double, " 2.5 s", Invariant));
            // %x accepts the 0x prefix in the input.
            Assert.Equal(255UL, Formatter.Scanf("%x", TypeCode.UInt64, "0xff", Invariant));
            Assert.Null(Formatter.Scanf("%.2f s", TypeCode.Double, "2.5 h", Invariant));
            Assert.Null(Formatter.Scanf("%g", TypeCode.Double, "2,5x", Invariant));
        }

        [Fact]
        public void XmlValuesBecomeClrValues()
        {
            // ISO 8601 duration text becomes a TimeSpan, date text becomes a DateTime at midnight,
            // and text that does not parse returns false.
            Assert.True(Formatter.TryParseXmlStringToValue("PT2S", FdiVariantType.Duration, out object duration));
            Assert.Equal(TimeSpan.FromSeconds(2), duration);
            Assert.True(Formatter.TryParseXmlStringToValue("2009-02-03", FdiVariantType.Date, out object date));
            Assert.Equal(new DateTime(2009, 2, 3), date);
            Assert.False(Formatter.TryParseXmlStringToValue("x", FdiVariantType.UnsignedInteger, out object bad));
        }

        [Fact]
        public void RangesIncludeTheirBoundsAndAnyRangeMatches()
        {
            VariantT Number(double value) => new VariantT { Item = value, ItemElementName = FdiVariantType.Double };
            // Two ranges, [1, 5] and a lower bound of 10 with no upper bound: 5 passes at the
            // inclusive bound, 1e9 passes through the open range, 7 falls between them and fails,
            // and a null list accepts any value.
            var ranges = new RangeListT { Range = new[] { new RangeT { MinimumValue = Number(1), MaximumValue = Number(5) }, new RangeT { MinimumValue = Number(10) } } };
            Assert.True(DataValidator.CheckRanges(5.0, ranges));
            Assert.True(DataValidator.CheckRanges(1e9, ranges));
            Assert.False(DataValidator.CheckRanges(7.0, ranges));
            Assert.True(DataValidator.CheckRanges(7.0, null));
            // A Duration bound applies to a DateTime built from ticks: two minutes exceeds the
            // maximum of PT1M.
            var duration = new RangeListT { Range = new[] { new RangeT { MaximumValue = new VariantT { Item = "PT1M", ItemElementName = FdiVariantType.Duration } } } };
            Assert.False(DataValidator.CheckRanges(new DateTime(TimeSpan.FromMinutes(2).Ticks), duration));
        }
    }
}
