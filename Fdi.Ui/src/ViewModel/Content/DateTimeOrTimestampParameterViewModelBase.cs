/*
 * Shared base for parameter view models whose value is a date, a time or a scaled time duration.
 * It holds the text shown in the UI and picks the numeric format string for scaled values. It
 * converts between time-scale numbers (hours, minutes or seconds) and TimeSpan ticks, and sets the
 * status code after a user edit. Derived classes supply FormatString and ParseValue;
 * UpdateChangeStateAndStatusInfo calls ParseValue only for its out flags and, on an out-of-range
 * result, lists the parameter's ranges through BuildRangesText and GetFormattedRangeValue.
 * GetTimeSpanValue stores a number as milliseconds times 100000 ticks, and UnScaleFrom100ns
 * divides the number read back by GetScaledTimeValue by ten while an edit is in progress or
 * completing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Fdi.Ui.Common.Utilities;
using uFdiDtm.DataContracts.ActionManagement;
using Fdi.Ui.Presentation;using Fdi.Ui.View;
using uFDI.Infrastructure.DeviceAccess;
using Frame = uFDI.Infrastructure.Frame;
using RangeT = uFdiDtm.DataContracts.ActionManagement.RangeT;

namespace Fdi.Ui.ViewModel.Content
{
    internal abstract class DateTimeOrTimestampParameterViewModelBase : ParameterViewModelBase, IDateTimeOrTimestampParameterViewModelBase
    {
        #region Private Variables

        /// <summary>
        /// Backing text for DisplayValue; the getter masks it under HideValue without clearing it.
        /// </summary>
        private string _displayValue;
        private readonly IUidRendererState _rendererState;
        /// <summary>
        /// Localized composite format read once here; it is formatted with the text from
        /// BuildRangesText as its only argument.
        /// </summary>
        private readonly string _validRangesText;
        /// <summary>
        /// While true, UnScaleFrom100ns divides by ten; the derived ParseValue sets it after a
        /// successful parse and OnFocusChanged holds it true while formatting.
        /// </summary>
        private bool _isUiEdit;
        /// <summary>
        /// Tolerance used twice in Interval: for nearness to the limit, and as the amount a near
        /// value is moved toward zero.
        /// </summary>
        private const double Epsilon = 0.00001;
        /// <summary>
        /// Upper limit, in milliseconds after rounding to five decimals, that Interval accepts.
        /// </summary>
        private const double EddMaxTimeValueInMilliSeconds = 134217727.96875;

        #endregion

        #region Constructor

        internal DateTimeOrTimestampParameterViewModelBase(
          ParameterT uidParameter,
          DeviceContext deviceContext,
          Layout.LayoutViewModelBase parentLayoutViewModel,
          IUidRendererState rendererState,
          bool isParameterInputRequest)
          : base(uidParameter, deviceContext, parentLayoutViewModel, rendererState, isParameterInputRequest)
        {
            _rendererState = rendererState;
            _validRangesText = GetLocalizedString(ResourceKey.RES_VALID_RANGES);
        }

        #endregion
        #region Public Properties

        public abstract string FormatString { get; }

        public string DisplayValue
        {
            get
            {
                // Because the stored text survives HideValue, clearing the flag shows the value
                // again once OnDisplayOptionsChanged raises the change.
                return !DisplayOptions.HasFlag(DisplayOptions.HideValue) ? _displayValue : string.Empty;
            }
            set
            {
                _displayValue = value;
                OnPropertyChanged("DisplayValue");
            }
        }

        public string EditFormat
        {
            get
            {
                // Only a TimeValue template with a time scale returns a configured edit format;
                // every other case yields empty, which GetFormatSpecifier treats as not
                // configured.
                if (UidParameter != null && UiTemplateType == UiTemplateType.TimeValue && UidParameter.TimeScaleSpecified && !string.IsNullOrEmpty(UidParameter.EditFormat))
                {
                    return UidParameter.EditFormat;
                }
                return string.Empty;
            }
        }

        public string DisplayFormat
        {
            get
            {
                // Same conditions as EditFormat; empty means GetFormatSpecifier falls through to
                // the default format.
                if (UidParameter != null && UiTemplateType == UiTemplateType.TimeValue && UidParameter.TimeScaleSpecified && !string.IsNullOrEmpty(UidParameter.DisplayFormat))
                {
                    return UidParameter.DisplayFormat;
                }
                return string.Empty;
            }
        }

        public bool IsUiEdit
        {
            get { return _isUiEdit; }
            set { _isUiEdit = value; OnPropertyChanged("IsUiEdit"); }
        }

        #endregion

        #region IDateTimeOrTimestampParameterViewModelBase Implementation

        public abstract object ParseValue(string text, out bool isTypeMismatch, out bool isOutOfRange);

        public void UpdateChangeStateAndStatusInfoAfterModification(string text)
        {
            // Always passes true, so the status code is re-evaluated for text the user changed.
            UpdateChangeStateAndStatusInfo(text, true);
        }
        #endregion

        #region Overridden Methods

        protected override void OnDisplayOptionsChanged()
        {
            base.OnDisplayOptionsChanged();

            // The DisplayValue getter depends on HideValue, so bindings must re-read it after the
            // options change.
            OnPropertyChanged("DisplayValue");
        }

        protected void UpdateChangeStateAndStatusInfo(string text, bool isUserModification)
        {
            bool isTypeMismatch;
            bool isOutOfRange;

            // Empty text counts as a parse failure without calling ParseValue.
            if (string.IsNullOrEmpty(text))
            {
                isTypeMismatch = true;
                isOutOfRange = false;
            }
            else
            {
                // The returned value is discarded and only the flags are used; in
                // DateTimeParameterViewModel a successful parse also replaces its current value
                // and sets IsUiEdit.
                ParseValue(text, out isTypeMismatch, out isOutOfRange);
            }
            
            // Server-driven refreshes pass false and leave StatusCode and StatusInfo as they are.
            if (isUserModification)
            {
                if (isTypeMismatch)
                {
                    StatusCode = StatusCode.ClientParseFailed;
                }
                else if (isOutOfRange)
                {
                    // Only the out-of-range case rewrites StatusInfo, appending the valid ranges
                    // line to the status text; parse failure and Ok set StatusCode alone.
                    var rangesText = BuildRangesText();
                    StatusCode = StatusCode.ClientOutOfRange;
                    StatusInfo = StatusInfoFromStatusCode(StatusCode) + Environment.NewLine + string.Format(_validRangesText, rangesText);
                }
                else
                {
                    StatusCode = StatusCode.Ok;
                }
            }
        }

        protected string GetFormatSpecifier()
        {
            string format;
            // Focused and editable means the user is typing. EditFormat and DisplayFormat are both
            // empty outside a TimeValue template with a time scale, so other templates always get
            // the formatter's default format for doubles.
            if (IsFocused && !IsReadOnly)
            {
                //First , edittime format specified in the json UI is used.
                //Second preference is given to displaytime format specified in the json UI. 
                format = string.IsNullOrEmpty(EditFormat) ? string.IsNullOrEmpty(DisplayFormat) ? Formatter.GetDefaultEditFormat(TypeCode.Double) : DisplayFormat : EditFormat;
            }
            else
            {
                //First , displaytime format specified in the json UI is used
                format = string.IsNullOrEmpty(DisplayFormat) ? Formatter.GetDefaultEditFormat(TypeCode.Double) : DisplayFormat;
            }
            return format;
        }

        protected double? GetScaledTimeValue(TimeSpan timeSpan)
        {
            try
            {
                // Returns the span in the parameter's unit as a fraction, e.g. 90 minutes of ticks
                // gives 1.5 with HOURS; any other scale is traced and yields null, as does an
                // exception.
                switch (UidParameter.TimeScale)
                {
                    case TimeScaleT.HOURS:
                        return timeSpan.TotalHours;

                    case TimeScaleT.MINUTES:
                        return timeSpan.TotalMinutes;

                    case TimeScaleT.SECONDS:
                        return timeSpan.TotalSeconds;

                    default:
                        Trace(Frame.TraceEventTypes.Error, "Unsupported TIME_SCALE type: " + UidParameter.TimeScale, new object[0]);
                        return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected double? UnScaleFrom100ns(double? newValue)
        {
            // Null stays null. Example: 2 seconds is stored as 200000000 ticks, so TotalSeconds
            // gives 20 and this returns 2 while completing or while IsUiEdit is set, and 20
            // otherwise.
            if (ModificationState == ModificationState.CompletingModification || IsUiEdit)
            {
                return newValue / 10;
            }
            return newValue;
        }

        protected TimeSpan? GetTimeSpanValue(double scaledTimeValue)
        {
            try
            {
                // Each case converts to milliseconds via Interval; an unsupported scale, a value
                // outside Interval's bounds or an exception all give null, which ParseValue
                // reports as a type mismatch.
                switch (UidParameter.TimeScale)
                {
                    case TimeScaleT.HOURS:
                        return FromHours(scaledTimeValue);

                    case TimeScaleT.MINUTES:
                        return FromMinutes(scaledTimeValue);

                    case TimeScaleT.SECONDS:
                        return FromSeconds(scaledTimeValue);

                    default:
                        Trace(Frame.TraceEventTypes.Error, "unsupported TIME_SCALE type: " + UidParameter.TimeScale, new object[0]);
                        return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected bool IsFormatStringValid(string formatString)
        {
            try
            {
                // The sample uses the first year of the culture's two-digit-year window, so a
                // two-digit year reads back as the same year, and 2 in every other field;
                // ParseExact throws when the format cannot read back its own output.
                var twoYear = CurrentCulture.Calendar.TwoDigitYearMax - 99;
                DateTime dt = new DateTime(twoYear, 2, 2, 2, 2, 2, 2);
                DateTime.ParseExact(dt.ToString(formatString, CurrentCulture), formatString, CurrentCulture);
                return true;
            }
            catch (Exception ex)
            {
                Trace(Frame.TraceEventTypes.Warning, "Invalid TIME_VALUE format string received. Choosing default formatstrirng. Message :" + ex.Message, new object[0]);                
                //If configured format string is invalid choose default format string.
                return false;
            }

        }

        #endregion

        #region Private Methods

        private string BuildRangesText()
        {
            var text = string.Empty;
            // Each range whose bounds format to at least one value adds a "[min-max], " entry, and
            // a missing bound prints as empty, e.g. only a maximum of 10 gives "[-10]". A range
            // that throws is skipped.
            if (UidParameter.RangeList != null && UidParameter.RangeList.Range != null && UidParameter.RangeList.Range.Any())
            {
                foreach (var range in UidParameter.RangeList.Range)
                {
                    try
                    {
                        object minValue = null;
                        object maxValue = null;

                        if (range != null && range.MinimumValue != null)
                        {
                            minValue = GetFormattedRangeValue(range.MinimumValue);
                        }

                        if (range != null && range.MaximumValue != null)
                        {
                            maxValue = GetFormattedRangeValue(range.MaximumValue);
                        }

                        if (minValue != null || maxValue != null)
                        {
                            text += string.Format("[{0}-{1}], ", minValue, maxValue);
                        }
                    }
                    catch (Exception)
                    {
                        //Proceed with next value
                    }
                }
            }

            // Drops the trailing separator: "[0-5], [10-20], " becomes "[0-5], [10-20]". With no
            // usable range the text stays empty.
            text = text.TrimEnd(new[] { ',', ' ' });
            return text;
        }

        private object GetFormattedRangeValue(VariantT variant)
        {
            object parsedObject;
            // The item is turned into an invariant-culture string and parsed by its element type.
            // A number comes back only when the parameter has a time scale: a DateTime's ticks
            // become a TimeSpan, then GetScaledTimeValue scales it. Every other case gives null,
            // so unscaled parameters list no ranges.
            if (Formatter.TryParseXmlStringToValue(Convert.ToString(variant.Item, CultureInfo.InvariantCulture), variant.ItemElementName, out parsedObject))
            {
                if (UidParameter.TimeScaleSpecified)
                {
                    TimeSpan? timeSpanRangeValue = parsedObject as TimeSpan?;

                    if (!timeSpanRangeValue.HasValue)
                    {
                        var dateTimeRangeValue = parsedObject as DateTime?;
                        if (dateTimeRangeValue.HasValue)
                        {
                            timeSpanRangeValue = new TimeSpan(dateTimeRangeValue.Value.Ticks);
                        }
                    }

                    return timeSpanRangeValue.HasValue ? GetScaledTimeValue(timeSpanRangeValue.Value) : (double?)null;
                }
                return null;
            }

            return null;
        }

        /// <summary>
        /// The scale is milliseconds per unit: 1000 per second, 60000 per minute and 3600000 per
        /// hour.
        /// </summary>
        private static TimeSpan? FromSeconds(double seconds)
        {
            return Interval(seconds, 1000);
        }

        private static TimeSpan? FromMinutes(double minutes)
        {
            return Interval(minutes, 60 * 1000);
        }

        private static TimeSpan? FromHours(double hours)
        {
            return Interval(hours, 60 * 60 * 1000);
        }

        /// <summary>
        /// Products beyond ±922337203685477 ms, and rounded values above
        /// EddMaxTimeValueInMilliSeconds, return null. Otherwise the milliseconds are rounded to
        /// five decimals and become ticks through ScaleTo100ns, e.g. 1.5 minutes gives 90000 ms and
        /// 9000000000 ticks.
        /// </summary>
        private static TimeSpan? Interval(double value, int scale)
        {
            //9223372036854775807 is the maximum allowed value for timespan
            if ((value * scale) > 922337203685477 || (value * scale) < -922337203685477)
            {
                return null;
            }

            double msecs = value * scale;

            //the equality comparison should have some tolerance to recognise equality
            //this is done to convert any value near (+/-)134217727.96875 to equal the exact value
            if (Math.Abs(Math.Abs(msecs) - EddMaxTimeValueInMilliSeconds) < Epsilon)
            {
                // A value within Epsilon of the limit in either sign moves Epsilon toward zero.
                // One just above the limit then rounds to at most the limit and passes the check
                // below.
                msecs += msecs < 0 ? Epsilon : -Epsilon;
            }
            double rounded = Math.Round(msecs, 5);

            // ParseValue rejects negative input before GetTimeSpanValue is reached, so only the
            // upper limit is tested here.
            if (rounded > EddMaxTimeValueInMilliSeconds)
            {
                return null;
            }

            return new TimeSpan(ScaleTo100ns(rounded));
        }

        private static long ScaleTo100ns(double input)
        {
            // TicksPerMillisecond is 10000, so this multiplies by 100000 and truncates toward
            // zero; UnScaleFrom100ns later divides the scaled-back number by ten.
            return (long)(input * (TimeSpan.TicksPerMillisecond * 10));
        }
        #endregion


        /// <summary>
        /// Display mapping of percent time codes to .NET custom patterns: "%X" gives the 12-hour
        /// "hh" and "%T" the 24-hour "HH", with colons escaped as literals.
        /// </summary>
        protected static readonly Dictionary<string, string> TimeFormatSpecifiers = new Dictionary<string, string>
        {
            { "%M", "mm" },
            { "%S", "ss" },
            { "%I", "hh" },
            { "%X", "hh\\:mm\\:ss" },
            { "%T", "HH\\:mm\\:ss" },
            { "%R", "HH\\:mm" },
            { "%H", "HH" },
            { "%p", "tt" },
        };

        /// <summary>
        /// Edit counterpart using single-character specifiers such as "%m" and "%h", which accept
        /// one or two digits. ParseDateTime reads a "%h" produced here as a 12-hour edit format.
        /// </summary>
        protected static readonly Dictionary<string, string> EditTimeFormatSpecifiers = new Dictionary<string, string>
        {
            { "%M", "%m" },
            { "%S", "%s" },
            { "%I", "%h" },
            { "%X", "%h\\:%m\\:%s" },
            { "%T", "%H\\:%m\\:%s" },
            { "%R", "%H\\:%m" },
            { "%H", "%H" },
            { "%p", "tt" },
        };

        /// <summary>
        /// The two empty entries are replaced by fixed patterns in the derived class's converters
        /// before substitution.
        /// </summary>
        protected static readonly Dictionary<string, string> DateFormatSpecifiers = new Dictionary<string, string>
        {
            { "%a", "ddd" },
            { "%A", "dddd" },
            { "%b", "MMM" },
            { "%B", "MMMM" },
            { "%c", "" }, //Gets culture-appropriate representation for dates using the 24-hour clock, including month, day, year, hour, minute, and second.(Mon Dec 29 15:06:55 2014)
            { "%d", "dd" },
            { "%D", "MM/dd/yy" },
            { "%e", "%d" },
            { "%F", "yyyy-MM-dd" },
            { "%g", "yy" },
            { "%G", "yyyy" },
            { "%h", "MMM" },
            { "%m", "MM" },
            { "%x", "" }, //Gets culture-appropriate date only representation, including month, day, and year.(27/11/14)
            { "%y", "yy" },
            { "%Y", "yyyy" }
        };
    }
}
