using System;
using System.Globalization;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.Common.Utilities
{
    /// <summary>
    /// Checks values against the ranges (EDD MIN_VALUE/MAX_VALUE pairs) of a parameter.
    /// </summary>
    public static class DataValidator
    {
        /// <summary>
        /// True when there are no ranges or the value lies in one of them, bounds included; a missing
        /// bound leaves that side open. Dates compare with dates, and with durations by their ticks;
        /// other values compare as numbers.
        /// </summary>
        public static bool CheckRanges(object value, RangeListT ranges)
        {
            if (ranges == null || ranges.Range == null || ranges.Range.Length == 0)
            {
                return true;
            }

            foreach (var range in ranges.Range)
            {
                if (range != null && IsAtLeast(value, range.MinimumValue) && IsAtLeast(range.MaximumValue, value))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsAtLeast(object left, object right)
        {
            object leftValue;
            object rightValue;
            if (!TryGetBound(left, out leftValue) || !TryGetBound(right, out rightValue))
            {
                return false;
            }
            if (leftValue == null || rightValue == null)
            {
                return true;
            }

            if (leftValue is DateTime || leftValue is TimeSpan || rightValue is DateTime || rightValue is TimeSpan)
            {
                return Ticks(leftValue) >= Ticks(rightValue);
            }
            return Convert.ToDouble(leftValue, CultureInfo.InvariantCulture) >= Convert.ToDouble(rightValue, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A variant bound becomes its value (null when the bound is missing); false when it cannot be read.
        /// </summary>
        private static bool TryGetBound(object item, out object value)
        {
            var variant = item as VariantT;
            if (variant == null)
            {
                value = item;
                return true;
            }
            if (variant.Item == null)
            {
                value = null;
                return true;
            }
            return Formatter.TryParseXmlStringToValue(Convert.ToString(variant.Item, CultureInfo.InvariantCulture), variant.ItemElementName, out value);
        }

        private static long Ticks(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).Ticks;
            }
            if (value is TimeSpan)
            {
                return ((TimeSpan)value).Ticks;
            }
            return Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }
    }
}
