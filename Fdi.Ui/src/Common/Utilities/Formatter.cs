/*
 * Formats values through printf-style conversions, reads text back through a format's first
 * conversion other than "%%", and turns UID XML text into CLR values. Printf and Scanf both pass
 * the format through WithPercent, so a bare EDD format such as "6.2f" counts as one conversion.
 * Both then use the Specification regex, whose groups 1 to 4 hold flags, width, precision and the
 * conversion letter. Format builds each conversion's text, with FormatReal and Exponential for
 * floating values and TrimZeros for %g. DataValidator reads range bounds through
 * TryParseXmlStringToValue.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.Common.Utilities
{
    /// <summary>
    /// Formats and reads values with the C-style (printf) formats of the EDD DISPLAY_FORMAT and
    /// EDIT_FORMAT (also as EDD writes them, without the '%': "6.2f"), and turns UID XML values into
    /// CLR values.
    /// </summary>
    public static class Formatter
    {
        /// <summary>
        /// One conversion: flags, width, precision, an ignored length modifier, the conversion letter.
        /// </summary>
        private static readonly Regex Specification = new Regex(@"%([-+ 0#]*)(\d*)(?:\.(\d*))?(?:hh|h|ll|l|L|q|j|z|t)?([diuoxXfFeEgGsc%])");

        /// <summary>
        /// The format used when the device gives none.
        /// </summary>
        public static string GetDefaultEditFormat(TypeCode typeCode)
        {
            // Floating types map to %g, unsigned integers to %u and signed ones to %d. Boolean,
            // Char, String, DateTime and any other code get %s.
            switch (typeCode)
            {
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return "%g";
                case TypeCode.Byte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                    return "%u";
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    return "%d";
                default:
                    return "%s";
            }
        }

        /// <summary>
        /// Formats the value with each conversion of the format; the other text is kept as it is.
        /// </summary>
        public static string Printf(string cFormat, object value, CultureInfo culture)
        {
            // Each match is replaced on its own, and every conversion formats the same value: "%d
            // of %d" with 5 gives "5 of 5". A "%%" match becomes a single "%".
            return Specification.Replace(WithPercent(cFormat), match => match.Groups[4].Value == "%" ? "%" : Format(match, value, culture));
        }

        /// <summary>
        /// Reads the text written in the format: the text around the conversion must match, and the
        /// rest must be a whole number of the conversion's kind. Returns the value as the type code
        /// asks, or null when the text does not match.
        /// </summary>
        public static object Scanf(string cFormat, TypeCode typeCode, string text, CultureInfo culture)
        {
            // A null text counts as no match rather than throwing.
            if (text == null)
            {
                return null;
            }

            cFormat = WithPercent(cFormat);
            var match = Specification.Match(cFormat);
            // Literal "%%" escapes are skipped, so the first real conversion decides how the text
            // is read. Any later conversion stays in the suffix as literal text.
            while (match.Success && match.Groups[4].Value == "%")
            {
                match = match.NextMatch();
            }
            if (!match.Success)
            {
                return null;
            }

            // Prefix and suffix are the literal text around the conversion, with "%%" unescaped
            // and outer spaces trimmed. With "T = %d K", the input "T = 42 K" leaves "42".
            var prefix = cFormat.Substring(0, match.Index).Replace("%%", "%").Trim();
            var suffix = cFormat.Substring(match.Index + match.Length).Replace("%%", "%").Trim();
            var input = text.Trim();
            // The length check rejects a prefix and suffix that overlap in the input. For example,
            // prefix "a", suffix "a" and text "a" would otherwise give a negative substring
            // length.
            if (!input.StartsWith(prefix, StringComparison.Ordinal) || !input.EndsWith(suffix, StringComparison.Ordinal) || input.Length < prefix.Length + suffix.Length)
            {
                return null;
            }
            input = input.Substring(prefix.Length, input.Length - prefix.Length - suffix.Length).Trim();

            object value;
            switch (match.Groups[4].Value)
            {
                case "d":
                case "i":
                    long signed;
                    // NumberStyles.Integer allows only surrounding white space and a leading sign,
                    // so "1,000" is no match.
                    value = long.TryParse(input, NumberStyles.Integer, culture, out signed) ? (object)signed : null;
                    break;
                case "u":
                    ulong unsigned;
                    // A negative number is no match, because a ulong cannot hold it.
                    value = ulong.TryParse(input, NumberStyles.Integer, culture, out unsigned) ? (object)unsigned : null;
                    break;
                case "x":
                case "X":
                    ulong hex;
                    // An optional 0x or 0X is dropped because AllowHexSpecifier takes bare hex
                    // digits only, so "0x1F" reads as 31.
                    if (input.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    {
                        input = input.Substring(2);
                    }
                    value = ulong.TryParse(input, NumberStyles.AllowHexSpecifier, culture, out hex) ? (object)hex : null;
                    break;
                case "o":
                    try
                    {
                        // Convert.ToUInt64 with base 8 throws on text it cannot read, and the
                        // catch turns that into no match. "17" reads as 15.
                        value = Convert.ToUInt64(input, 8);
                    }
                    catch (Exception)
                    {
                        value = null;
                    }
                    break;
                case "s":
                case "c":
                    // String and char conversions return the trimmed inner text unchanged, empty
                    // text included.
                    value = input;
                    break;
                default:
                    double real;
                    // The remaining letters (f, F, e, E, g, G) read a double with
                    // NumberStyles.Float, which allows a sign, a decimal point and an exponent but
                    // no group separators.
                    value = double.TryParse(input, NumberStyles.Float, culture, out real) ? (object)real : null;
                    break;
            }

            if (value == null)
            {
                return null;
            }

            try
            {
                // The parsed long, ulong, double or string is changed to the requested type. A
                // failure, such as 300 into Byte or letters into a number, gives null.
                return Convert.ChangeType(value, typeCode, culture);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Turns the XML text of a UID value of the given type into a CLR value: bool, DateTime,
        /// double, float, long, ulong, TimeSpan (Duration) or string.
        /// </summary>
        public static bool TryParseXmlStringToValue(string text, FdiVariantType type, out object value)
        {
            // The out value stays null on every failing path.
            value = null;
            if (text == null)
            {
                return false;
            }

            try
            {
                // The XmlConvert calls throw on text not in XML Schema form, and the catch turns
                // that into false.
                switch (type)
                {
                    case FdiVariantType.Boolean:
                        value = XmlConvert.ToBoolean(text);
                        break;
                    case FdiVariantType.Date:
                    case FdiVariantType.DateTime:
                    case FdiVariantType.Time:
                        DateTime dateTime;
                        // Dates come either as XML text or as a DateTime written with the invariant culture.
                        value = DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime)
                            ? dateTime
                            : XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Unspecified);
                        break;
                    case FdiVariantType.Double:
                        value = XmlConvert.ToDouble(text);
                        break;
                    case FdiVariantType.Float:
                        value = XmlConvert.ToSingle(text);
                        break;
                    case FdiVariantType.Duration:
                        // Durations use the XML Schema form such as "PT1H30M", not the
                        // TimeSpan.ToString form.
                        value = XmlConvert.ToTimeSpan(text);
                        break;
                    case FdiVariantType.Integer:
                        value = XmlConvert.ToInt64(text);
                        break;
                    case FdiVariantType.UnsignedInteger:
                        value = XmlConvert.ToUInt64(text);
                        break;
                    default:
                        // Any other variant type keeps its text as a string and succeeds.
                        value = text;
                        break;
                }
                return true;
            }
            catch (Exception)
            {
                value = null;
                return false;
            }
        }

        /// <summary>
        /// An EDD format written without the '%' ("6.2f", ".3f") as the one conversion it stands for.
        /// </summary>
        private static string WithPercent(string format)
        {
            // A null format, or one that already holds a '%', is taken as it is.
            if (format == null || format.IndexOf('%') >= 0)
            {
                return format;
            }
            var match = Specification.Match("%" + format);
            // The added '%' is kept only when the whole text is one conversion. "6.2f" becomes
            // "%6.2f", while "6.2f V" stays unchanged and so holds no conversion.
            return match.Success && match.Index == 0 && match.Length == format.Length + 1 ? "%" + format : format;
        }

        private static string Format(Match match, object value, CultureInfo culture)
        {
            var flags = match.Groups[1].Value;
            // A missing width is 0, which means no padding. A '.' without digits makes the
            // precision 0, and no '.' leaves it null so each conversion uses its own default.
            var width = match.Groups[2].Value.Length > 0 ? int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture) : 0;
            int? precision = match.Groups[3].Success ? (match.Groups[3].Value.Length > 0 ? int.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture) : 0) : (int?)null;
            var conversion = match.Groups[4].Value[0];
            var numeric = true;
            string text;

            switch (conversion)
            {
                case 'd':
                case 'i':
                    var signed = Convert.ToInt64(value, culture);
                    // The magnitude is padded to the precision as a minimum digit count (default
                    // 1), then the sign is prefixed. With "%+.3d", -7 gives "-007" and 7 gives
                    // "+007".
                    text = Math.Abs(signed).ToString("D" + (precision ?? 1), culture);
                    text = Sign(signed < 0, flags) + text;
                    break;
                case 'u':
                    text = Convert.ToUInt64(value, culture).ToString("D" + (precision ?? 1), culture);
                    break;
                case 'o':
                    // The ulong is reinterpreted as a long so Convert.ToString can print it in
                    // base 8. '#' adds a leading 0 unless the text is "0", so 8 with "%#o" gives
                    // "010".
                    text = Convert.ToString((long)Convert.ToUInt64(value, culture), 8);
                    text = (flags.Contains("#") && text != "0" ? "0" : string.Empty) + text;
                    break;
                case 'x':
                case 'X':
                    // The .NET x or X format gives lower- or upper-case digits padded to the
                    // precision: 255 with "%#.4x" gives "0x00ff".
                    text = Convert.ToUInt64(value, culture).ToString(conversion + (precision ?? 1).ToString(CultureInfo.InvariantCulture), culture);
                    text = (flags.Contains("#") ? (conversion == 'x' ? "0x" : "0X") : string.Empty) + text;
                    break;
                case 's':
                    numeric = false;
                    text = Convert.ToString(value, culture) ?? string.Empty;
                    // For strings the precision is a maximum length: "abcdef" with "%.3s" gives
                    // "abc".
                    if (precision.HasValue && text.Length > precision.Value)
                    {
                        text = text.Substring(0, precision.Value);
                    }
                    break;
                case 'c':
                    numeric = false;
                    // A string value gives its first character, or empty text for an empty string.
                    // Any other value goes through Convert.ToChar.
                    text = value is string ? ((string)value).Substring(0, Math.Min(1, ((string)value).Length)) : Convert.ToChar(value, culture).ToString();
                    break;
                default:
                    var real = Convert.ToDouble(value, culture);
                    // The sign is handled apart from the magnitude. A negative zero, detected
                    // because 1 divided by it is negative infinity, also prints "-". The precision
                    // defaults to 6.
                    text = Sign(real < 0 || (real == 0 && double.IsNegativeInfinity(1 / real)), flags) + FormatReal(Math.Abs(real), conversion, precision ?? 6, flags.Contains("#"), culture);
                    break;
            }

            // Width is only a minimum, so longer text is never cut.
            if (text.Length >= width)
            {
                return text;
            }
            // The '-' flag left-justifies and takes priority over '0'.
            if (flags.Contains("-"))
            {
                return text.PadRight(width);
            }
            if (numeric && flags.Contains("0"))
            {
                // Zeros go after a leading sign: -5 with "%05d" gives "-0005".
                var signLength = text.Length > 0 && (text[0] == '-' || text[0] == '+' || text[0] == ' ') ? 1 : 0;
                return text.Substring(0, signLength) + new string('0', width - text.Length) + text.Substring(signLength);
            }
            return text.PadLeft(width);
        }

        private static string Sign(bool negative, string flags)
        {
            // '+' outranks ' ', so "% +d" of 3 gives "+3".
            return negative ? "-" : flags.Contains("+") ? "+" : flags.Contains(" ") ? " " : string.Empty;
        }

        /// <summary>
        /// %f, %e and %g of a non-negative value as C prints them (two-digit exponents, %g without
        /// trailing zeros unless #).
        /// </summary>
        private static string FormatReal(double value, char conversion, int precision, bool alternate, CultureInfo culture)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                // NaN and infinities print with the culture's own symbols.
                return value.ToString(culture);
            }

            var upper = char.IsUpper(conversion);
            switch (char.ToLowerInvariant(conversion))
            {
                case 'f':
                    // The F format rounds to the precision: 3.14159 with "%.2f" gives "3.14".
                    return value.ToString("F" + precision, culture);
                case 'e':
                    return Exponential(value, precision, upper, culture);
                default:
                    // A %g precision of 0 means one significant digit.
                    var significant = precision == 0 ? 1 : precision;
                    var exponent = 0;
                    if (value != 0)
                    {
                        // The exponent is read after rounding to the significant digits. So
                        // 99999.5 with 5 digits becomes 1.0000E+005 and counts as exponent 5, not
                        // 4.
                        var rounded = value.ToString("E" + (significant - 1), CultureInfo.InvariantCulture);
                        exponent = int.Parse(rounded.Substring(rounded.IndexOf('E') + 1), CultureInfo.InvariantCulture);
                    }
                    string text;
                    // Fixed notation is used when -4 <= exponent < significant digits, with
                    // significant-1-exponent decimals. 0.000123 with 6 digits has exponent -4 and
                    // prints "0.000123000", trimmed to "0.000123".
                    if (exponent < significant && exponent >= -4)
                    {
                        text = value.ToString("F" + (significant - 1 - exponent), culture);
                        return alternate ? text : TrimZeros(text, culture);
                    }
                    // Otherwise exponential notation with significant-1 decimals is used: 1234567
                    // with 6 digits gives "1.23457e+06". Trimming touches only the mantissa.
                    text = Exponential(value, significant - 1, upper, culture);
                    if (alternate)
                    {
                        return text;
                    }
                    var e = text.IndexOf(upper ? 'E' : 'e');
                    return TrimZeros(text.Substring(0, e), culture) + text.Substring(e);
            }
        }

        private static string Exponential(double value, int precision, bool upper, CultureInfo culture)
        {
            // The custom pattern gives at least two exponent digits with an explicit sign: 12345
            // with precision 2 gives "1.23e+04".
            var pattern = "0" + (precision > 0 ? "." + new string('0', precision) : string.Empty) + (upper ? "E+00" : "e+00");
            return value.ToString(pattern, culture);
        }

        private static string TrimZeros(string text, CultureInfo culture)
        {
            var separator = culture.NumberFormat.NumberDecimalSeparator;
            // Text without the culture's decimal separator has no fraction to trim, so "100" keeps
            // its zeros.
            if (!text.Contains(separator))
            {
                return text;
            }
            text = text.TrimEnd('0');
            // A separator left at the end is dropped too: "2.500" becomes "2.5" and "3.000"
            // becomes "3".
            return text.EndsWith(separator, StringComparison.Ordinal) ? text.Substring(0, text.Length - separator.Length) : text;
        }
    }
}
