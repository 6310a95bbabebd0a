/*
 * Presents a date, date-time or time-value parameter as editable text. The configured
 * percent-style time format codes are turned into .NET display and edit format strings at
 * construction and, for TimeValue, again on Update; GetTimeParts records which fields the format
 * holds. Server values arrive in ValueUpdatedByServer and user text in ParseValue, and either can
 * replace the shared _currentValue. A TimeValue with a time scale is handled as a number of hours,
 * minutes or seconds through the base class's scaling helpers. Every other case uses the format
 * strings, and ParseDateTime merges the typed fields into the current value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Fdi.Ui.Common.Utilities;
using uFdiDtm.DataContracts.ActionManagement;
using Fdi.Ui.Presentation;
using uFDI.Infrastructure.DeviceAccess;
using uFDI.Infrastructure.Frame;
using Frame = uFDI.Infrastructure.Frame;



namespace Fdi.Ui.ViewModel.Content
{
	internal sealed class DateTimeParameterViewModel : DateTimeOrTimestampParameterViewModelBase
	{
		/// <summary>
		/// Which fields a format string holds, as found by GetTimeParts; GetFormattedDateTime takes
		/// flagged fields from the input and the rest from the current value.
		/// </summary>
		[Flags]
		internal enum DateTimePart
		{
			Year = 0x1,
			Month = 0x2,
			Day = 0x4,
			Hour = 0x8,
			Minute = 0x10,
			Second = 0x20,
			Millisecond = 0x40
		}

		/// <summary>
		/// Lower bound that IsDateTimeValid applies to TimeValueDate and to a TimeValue without a
		/// time scale; no upper bound is applied to those.
		/// </summary>
		private static readonly DateTime EddTimeValue8Min = new DateTime(1972, 1, 1);

		/// <summary>
		/// Inclusive bounds for the Time template, paired with EddTimeMax.
		/// </summary>
		private static readonly DateTime EddTimeMin = new DateTime(1984, 1, 1);

		/// <summary>
		/// Inclusive bounds for the Date and DateTime templates, paired with EddDateTimeMax.
		/// </summary>
		private static readonly DateTime EddDateTimeMin = new DateTime(1900, 1, 1);

		private static readonly DateTime EddTimeMax = new DateTime(2163, 6, 6, 23, 59, 59, 999);

		private static readonly DateTime EddDateTimeMax = new DateTime(2155, 12, 31, 23, 59, 59, 999);

		private string _formatString;
		/// <summary>
		/// Stays zero when the format is empty or SetDateTimeParts fails. With zero flags and a
		/// current value present, ParseDateTime returns the current value's fields unchanged.
		/// </summary>
		private DateTimePart _dateTimeParts;
		/// <summary>
		/// Last value from the server or from an accepted parse. It is the reference for partial
		/// input and the source for re-rendering in Update and OnFocusChanged.
		/// </summary>
		private DateTime? _currentValue;
		/// <summary>
		/// Format used to parse typed text; it can differ from _formatString by using the unpadded
		/// edit specifiers.
		/// </summary>
		private string _editModeFormatString;

		internal DateTimeParameterViewModel(ParameterT uidParameter, DeviceContext deviceContext, Layout.LayoutViewModelBase parentLayoutViewModel, IUidRendererState rendererState, bool isParameterInputRequest)
		  : base(uidParameter, deviceContext, parentLayoutViewModel, rendererState, isParameterInputRequest)
		{
			// A doomed instance skips all setup and leaves both format strings null.
			if (IsDoomed)
			{
				return;
			}

			switch (UiTemplateType)
			{
				case UiTemplateType.Date:
					// A configured TimeFormat is converted; otherwise the culture's short date
					// pattern is used.
					if (UidParameter.TimeFormat != null)
					{
						UpdateDateValueFormatStrings();
					}
					else
					{
						//Use the pattern supported by the host system culture as the default format string
						_formatString = _editModeFormatString = CurrentCulture.DateTimeFormat.ShortDatePattern;
					}
					break;

				case UiTemplateType.DateTime:
				case UiTemplateType.TimeValueDate:
					if (UidParameter.TimeFormat != null)
					{
						UpdateDateValueFormatStrings();
					}
					else
					{
						//Use the pattern supported by the host system culture as the default format string
						_formatString = _editModeFormatString = CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CurrentCulture.DateTimeFormat.ShortTimePattern;
					}
					break;

				case UiTemplateType.TimeValue:
					// UpdateTimeValueFormatStrings also covers a missing TimeFormat, falling back
					// to the culture default.
					UpdateTimeValueFormatStrings();
					break;

				default:
					//Use the pattern supported by the host system culture as the default format string
					_formatString = _editModeFormatString = CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CurrentCulture.DateTimeFormat.ShortTimePattern;
					break;
			}

			// A scaled time value has an empty format and so gets no field flags.
			if (!string.IsNullOrEmpty(_formatString))
			{
				SetDateTimeParts(_formatString);
			}
		}

		#region Overridden Methods

		internal override void Update(object updatedLayout)
		{
			base.Update(updatedLayout);

			if (IsDoomed)
			{
				return;
			}

			//Refresh the format string based on updated layout file.
			if (UiTemplateType == UiTemplateType.TimeValue)
			{
				// Only TimeValue formats are rebuilt on update; other templates keep the formats
				// chosen at construction.
				UpdateTimeValueFormatStrings();
				if (!string.IsNullOrEmpty(_formatString))
				{
					SetDateTimeParts(_formatString);
				}
			}

			// Re-renders the stored value with the possibly new format; the flag marks this as a
			// server-side refresh.
			IsUpdatingServerValue = true;
			ValueUpdatedByServer(_currentValue);
			IsUpdatingServerValue = false;

			// Any state other than none, failed or completing counts as an edit in progress, so
			// the status is re-evaluated against the new layout's ranges.
			var isUserModified = (ModificationState != ModificationState.None && 
				ModificationState != ModificationState.ModificationFailed &&
				ModificationState != ModificationState.CompletingModification);

			// Under HideValue, DisplayValue is empty, which reports a parse failure when the value
			// is user-modified.
			UpdateChangeStateAndStatusInfo(DisplayValue, isUserModified);
		}

		public override string FormatString
		{
			get { return _formatString; }
		}

		protected override void ValueUpdatedByServer(object serverValue)
		{
            try
            {
                // Only DateTime values are shown. A scaled TimeValue treats the ticks as a
                // duration: 200000000 ticks with SECONDS give 20, shown as 2 only when
                // UnScaleFrom100ns's conditions hold.
                var value = serverValue as DateTime?;
                if (value.HasValue)
                {
                    _currentValue = value;
                    if (UiTemplateType == UiTemplateType.TimeValue && UidParameter.TimeScaleSpecified)
                    {
                        var timeSpan = new TimeSpan(value.Value.Ticks);

                        var scaledValue = GetScaledTimeValue(timeSpan);
                        if (scaledValue == null)
                        {
                            DisplayValue = string.Empty;
                            return;
                        }
                        string format = GetFormatSpecifier();
                        DisplayValue = Formatter.Printf(format, UnScaleFrom100ns(scaledValue), CurrentCulture);
                    }
                    else
                    {
                        // When _formatString is empty (a time scale on a non-TimeValue template),
                        // ToString falls back to the general pattern.
                        DisplayValue = value.Value.ToString(_formatString, CurrentCulture);
                    }
                }
                else 
                {
                    // While the user's edit is pending, a null server value leaves their text on
                    // screen; _currentValue is not changed in this branch.
                    if (ModificationState != ModificationState.ModificationPending)
                    {
                        DisplayValue = string.Empty;
                        if (serverValue != null)
                        {
                            //Value received from server is not null but also not of type DateTime??
                            Trace(Frame.TraceEventTypes.Warning, "Expected value of type DateTime. Recieved value of type " + serverValue.GetType().FullName, new object[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayValue = string.Empty;
                Trace(Frame.TraceEventTypes.Warning, "Failed to format datetime to string. Message: " + ex.Message, new object[0]);
            }
		}

		public override object ParseValue(string text, out bool isTypeMismatch, out bool isOutOfRange)
		{
			if (string.IsNullOrEmpty(text))
			{
				isTypeMismatch = true;
				isOutOfRange = false;
				return null;
			}

			try
			{
				isTypeMismatch = false;
				// Only the parameter's RangeList check below sets it; a text that gives no value is
				// a type mismatch alone.
				isOutOfRange = false;

				DateTime? newValue;

				// Scaled TimeValue: the text is read as a number in the current format and
				// converted to ticks through GetTimeSpanValue, e.g. "1.5" with MINUTES gives 90000
				// ms, stored as 9000000000 ticks.
				if (UiTemplateType == UiTemplateType.TimeValue && UidParameter.TimeScaleSpecified)
				{
					var doubleVal = Formatter.Scanf(GetFormatSpecifier(), TypeCode.Double, text, CurrentCulture) as double?;

					if (!doubleVal.HasValue)
					{
						isTypeMismatch = true;
						return null;
					}
						//value need not be zero.
						
						if (doubleVal.Value < 0)
						{
							//The input value cannot be negative.
							isTypeMismatch = true;
							return null;
						}

						var timeSpan = GetTimeSpanValue(doubleVal.Value);
						if (!timeSpan.HasValue)
						{
							isTypeMismatch = true;
							return null;
						}
						newValue = new DateTime(timeSpan.Value.Ticks);                   
									
				}
				else
				{
					//use default culture for parsing
					if (!ParseDateTime(text, _editModeFormatString, _currentValue, _dateTimeParts, CurrentCulture, out newValue))
					{
						// ParseDateTime fails when the text doesn't match the edit format exactly
						// (surrounding whitespace allowed) or, for an AM/PM-only format, isn't one
						// of the culture's designators.
						isTypeMismatch = true;
						isOutOfRange = false;
						return null;
					}
				}

				// A value outside the template's bounds is reported as a type mismatch, not as out
				// of range.
				if (!IsDateTimeValid(newValue.Value))
				{
					isTypeMismatch = true;
					isOutOfRange = false;
					return null;
				}
						
				// The new value replaces _currentValue before the range check. An out-of-range
				// entry therefore still becomes the reference for later partial input and
				// re-rendering.
				_currentValue = newValue;
				isOutOfRange = !DataValidator.CheckRanges(_currentValue, UidParameter.RangeList);
				IsUiEdit = true;
				return _currentValue;
			}
			catch (Exception ex)
			{
				// Exceptions include new DateTime in GetFormattedDateTime when the typed day
				// doesn't exist in the current value's month and year.
				Trace(Frame.TraceEventTypes.Warning, "Failed to process datetime input. Exception:" + ex.Message, new object[0]);
				isOutOfRange = false;
				isTypeMismatch = true;
				return null;
			}
		}
        #endregion

		

        /// <summary>
        /// Time types with no case here always fail validation.
        /// </summary>
        private bool IsDateTimeValid(DateTime dateTime)
        {
            //The date, time, or timestamp is valid if it is within a valid range as defined by the device DD. 
            //The axis-translation logic handles the remaining cases of defined [resolution] and UI class [Date|Time|Date/Time].
            
            switch(UiTemplateType)
            {
                case UiTemplateType.Date:
                case UiTemplateType.DateTime:
                    {
                        // Both ends are inclusive, so the minimum and maximum themselves pass.
                        return dateTime >= EddDateTimeMin && dateTime <= EddDateTimeMax;
                    }
                    
                case UiTemplateType.Time:
                    {
                        return dateTime >= EddTimeMin && dateTime <= EddTimeMax;
                    }
                    
                case UiTemplateType.TimeValue:
                case UiTemplateType.TimeValueDate:
                    {
                        // A scaled TIME_VALUE is a duration counted from tick zero, not a point in time.
                        return (UiTemplateType == UiTemplateType.TimeValue && UidParameter.TimeScaleSpecified) || dateTime >= EddTimeValue8Min;
                    }                    
				default:
					break;
			}

            return false;
        }

        protected override void OnFocusChanged()
        {
            // Nothing to re-render without a value or after a failed read.
            if (_currentValue == null)
            {
                return;
            }

            if (DataItem == null || DataItem.StatusCode == StatusCode.CommReadFailed)
            {
                return;
            }

            // Only scaled TimeValue text changes on focus. GetFormatSpecifier now picks the edit
            // or display format from IsFocused, and IsUiEdit is held true while formatting so
            // UnScaleFrom100ns divides by ten; both flags are reset afterwards.
            if (UiTemplateType == UiTemplateType.TimeValue && UidParameter.TimeScaleSpecified)
            {
                var timeSpan = new TimeSpan(_currentValue.Value.Ticks);

                var scaledValue = GetScaledTimeValue(timeSpan);
                if (scaledValue == null)
                {
                    DisplayValue = string.Empty;
                    return;
                }

                string format = GetFormatSpecifier();

                IsUpdatingServerValue = true;
                IsUiEdit = true;
                DisplayValue = Formatter.Printf(format, UnScaleFrom100ns(scaledValue), CurrentCulture);
                IsUiEdit = false;
                IsUpdatingServerValue = false;
            }
        }

		private void UpdateDateValueFormatStrings()
		{
			// With a time scale both formats become empty. The notifications that follow let
			// bindings pick up the new FormatString, EditFormat and DisplayFormat.
			if (UidParameter.TimeScaleSpecified)
			{
				//scale_time format is not supported for datetime.
				_formatString = string.Empty;
				_editModeFormatString = string.Empty;
			}
			else
			{
				DateTimeFormatter(UidParameter.TimeFormat);
			}

			OnPropertyChanged("FormatString");

			OnPropertyChanged("EditFormat");
			OnPropertyChanged("DisplayFormat");
		}

		private void DateTimeFormatter(string eddTimeFormatString)
		{
			var defaultFormatString = CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
			                          CurrentCulture.DateTimeFormat.LongTimePattern;

			var clrTimeFormatString = UidParameter.TimeFormat;
			var clrEditTimeFormatString = UidParameter.TimeFormat;

			// Date codes are replaced before time codes, so the "%h" and "%m" written by
			// EditTimeFormatSpecifiers are not turned into month patterns. Example: "%Y-%m-%d
			// %H:%M" becomes "yyyy-MM-dd HH:mm" for display and "yyyy-MM-dd %H:%m" for editing.
			foreach (KeyValuePair<string, string> formatPair in DateFormatSpecifiers)
			{
				string dateFormat = formatPair.Value;
				// "%c" and "%x" map to empty text in the table; here they get fixed patterns
				// instead.
				if (formatPair.Key == "%c")
					dateFormat = "ddd MMM dd HH:mm:ss yyyy";
				if (formatPair.Key == "%x")
					dateFormat = "MM/dd/yy";

				clrTimeFormatString = clrTimeFormatString.Replace(formatPair.Key, dateFormat);
				clrEditTimeFormatString = clrEditTimeFormatString.Replace(formatPair.Key, dateFormat);
			}

			foreach (var formatPair in TimeFormatSpecifiers)
			{
				clrTimeFormatString = clrTimeFormatString.Replace(formatPair.Key, formatPair.Value);
			}

			foreach (var formatPair in EditTimeFormatSpecifiers)
			{
				clrEditTimeFormatString = clrEditTimeFormatString.Replace(formatPair.Key, formatPair.Value);
			}

			// Only an empty TimeFormat reaches this fallback; unlike
			// PrepareClrDateTimeFormatString, the converted strings are not round-trip checked
			// here.
			if (string.IsNullOrEmpty(clrTimeFormatString))
			{
				//Use the pattern supported by the host system culture as the clrTimeFormatString
				_formatString = _editModeFormatString = defaultFormatString;
			}
			else
			{
				_formatString = clrTimeFormatString;
				_editModeFormatString = clrEditTimeFormatString;
			}
		}

		private void UpdateTimeValueFormatStrings()
		{
			if (UidParameter.TimeScaleSpecified)
			{
				//scale_time format is not supported for timevalue.
				_formatString = string.Empty;
				_editModeFormatString = string.Empty;
			}
			else
			{
				PrepareClrDateTimeFormatString(UidParameter.TimeFormat);
			}

			OnPropertyChanged("FormatString");
			OnPropertyChanged("EditFormat");
			OnPropertyChanged("DisplayFormat");
		}

		private void PrepareClrDateTimeFormatString(string eddTimeFormatString)
		{
			//Use the pattern supported by the host system culture as the default formatstring
			var defaultFormatString = CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
			                          CurrentCulture.DateTimeFormat.LongTimePattern;

			// An empty or null TimeFormat, or one containing none of the known codes (e.g. "HH:mm"
			// without percent signs), uses the culture's short date plus long time pattern.
			if (string.IsNullOrEmpty(eddTimeFormatString) || 
				(!TimeFormatSpecifiers.Keys.Any(eddTimeFormatString.Contains) && !DateFormatSpecifiers.Keys.Any(eddTimeFormatString.Contains)))
			{
				_editModeFormatString = _formatString = defaultFormatString;
				return;
			}

			var clrTimeFormatString = UidParameter.TimeFormat;
			var clrEditTimeFormatString = UidParameter.TimeFormat;

			foreach (KeyValuePair<string, string> formatPair in DateFormatSpecifiers)
			{
				string dateFormat = formatPair.Value;
				if (formatPair.Key == "%c")
					dateFormat = "ddd MMM dd HH:mm:ss yyyy";
				if (formatPair.Key == "%x")
					dateFormat = "MM/dd/yy";

				clrTimeFormatString = clrTimeFormatString.Replace(formatPair.Key, dateFormat);
				clrEditTimeFormatString = clrEditTimeFormatString.Replace(formatPair.Key, dateFormat);
			}

			foreach (var formatPair in TimeFormatSpecifiers)
			{
				clrTimeFormatString = clrTimeFormatString.Replace(formatPair.Key, formatPair.Value);
			}

			foreach (var formatPair in EditTimeFormatSpecifiers)
			{
				clrEditTimeFormatString = clrEditTimeFormatString.Replace(formatPair.Key, formatPair.Value);
			}

			// Both converted strings must round-trip through IsFormatStringValid; if either fails,
			// both fall back together so display and edit stay consistent.
			if (string.IsNullOrEmpty(clrTimeFormatString) || !IsFormatStringValid(clrTimeFormatString) || !IsFormatStringValid(clrEditTimeFormatString))
			{
				_editModeFormatString = _formatString = defaultFormatString;
				return;
			}

			_formatString = clrTimeFormatString;
			_editModeFormatString= clrEditTimeFormatString;
		}

		private void SetDateTimeParts(string dateTimeFormatString)
		{
			try
			{
				// On failure the previous flags are kept.
				_dateTimeParts = GetTimeParts(dateTimeFormatString, CurrentCulture);
			}
			catch (Exception ex)
			{
				Trace(Frame.TraceEventTypes.Warning, "Invalid datetime format string.Message :" + ex.Message, new object[0]);
			}
		}

		internal static DateTimePart GetTimeParts(string dateTimeFormatString, CultureInfo cultureInfo)
		{
			var parts = (DateTimePart)0;

			// Every sample field except the year is 2, and the year is the first of the two-digit
			// window. A field is flagged only when it parses back to its sample value, and time
			// fields missing from the format come back as zero. Example: "HH:mm" gives
			// Hour|Minute. If parsing fails, dateTime keeps its default and no flag is set.
			var twoYear = cultureInfo.Calendar.TwoDigitYearMax - 99;
			var dt = new DateTime(twoYear, 2, 2, 2, 2, 2, 2);
			DateTime dateTime;

			DateTime.TryParseExact(dt.ToString(dateTimeFormatString, cultureInfo), dateTimeFormatString, cultureInfo, DateTimeStyles.NoCurrentDateDefault, out dateTime);

			if (dateTime.Year == twoYear)
				parts |= DateTimePart.Year;
			if (dateTime.Month == 2)
				parts |= DateTimePart.Month;
			if (dateTime.Day == 2)
				parts |= DateTimePart.Day;
			if (dateTime.Hour == 2)
				parts |= DateTimePart.Hour;
			if (dateTime.Minute == 2)
				parts |= DateTimePart.Minute;
			if (dateTime.Second == 2)
				parts |= DateTimePart.Second;
			if (dateTime.Millisecond == 2)
				parts |= DateTimePart.Millisecond;

			return parts;
		}

		private static DateTime? GetFormattedDateTime(DateTime? serverDateTime, DateTime? modifiedDateTime, DateTimePart dateTimeParts, bool is12HrDisplay, bool hasAMPMDesignator)
		{
			// With no current value, the parsed value is used whole, including whatever defaults
			// fill fields absent from the format.
			if (serverDateTime == null)
			{
				//Current value is null. Proceed with the modified value
				return modifiedDateTime;
			}
			
			if (modifiedDateTime == null)
			{
				return null;
			}

			// Example: current value 10:20:30 and input 08:45 with Hour|Minute give 08:45:30 on
			// the current value's day.
			int newYear = (dateTimeParts & DateTimePart.Year) == DateTimePart.Year ? modifiedDateTime.Value.Year : serverDateTime.Value.Year;
			int newMonth = (dateTimeParts & DateTimePart.Month) == DateTimePart.Month ? modifiedDateTime.Value.Month : serverDateTime.Value.Month;
			int newDay = (dateTimeParts & DateTimePart.Day) == DateTimePart.Day ? modifiedDateTime.Value.Day : serverDateTime.Value.Day;
			int newHour;
			if ((dateTimeParts & DateTimePart.Hour) == DateTimePart.Hour)
			{
				// Without an AM/PM designator, a 12-hour entry keeps the morning or afternoon side
				// of the server value: server 15:00, input 3 gives 15; server 09:00, input 12 gives 0.
				if (is12HrDisplay && !hasAMPMDesignator)
				{
					int hourModified = modifiedDateTime.Value.Hour % 12;
					int hourServer = serverDateTime.Value.Hour;

					int convertedHour;
					if (hourServer < 12)
					{
						convertedHour = hourModified;
					}
					else
					{
						convertedHour = hourModified + 12;
					}
					newHour = convertedHour;
				}
				else
				{
					newHour = modifiedDateTime.Value.Hour;
				}
			}
			else
			{
				newHour = serverDateTime.Value.Hour;
			}
			int newMinute = (dateTimeParts & DateTimePart.Minute) == DateTimePart.Minute ? modifiedDateTime.Value.Minute : serverDateTime.Value.Minute;
			int newSecond = (dateTimeParts & DateTimePart.Second) == DateTimePart.Second ? modifiedDateTime.Value.Second : serverDateTime.Value.Second;
			int newMillisecond = (dateTimeParts & DateTimePart.Millisecond) == DateTimePart.Millisecond ? modifiedDateTime.Value.Millisecond : serverDateTime.Value.Millisecond;

			
			// Throws when the combined day doesn't exist in the combined month and year;
			// ParseValue catches this as a type mismatch.
			return new DateTime(newYear, newMonth, newDay, newHour, newMinute, newSecond, newMillisecond);
		}

		internal static bool ParseDateTime(string text, string formatString, DateTime? referenceDateTime, DateTimePart dateTimePart, CultureInfo cultureInfo, out DateTime? formattedDateTime)
		{
			formattedDateTime = null;

			//Try parsing directly with the specified format. Relevant if date,hour,minute,seconds all are available in input 
			DateTime output;
			//Date picking is enabled and no hour minutes or seconds is avilable in input
			if (formatString == "tt")
			{
				//AM/PM
				var d = new DateTime(referenceDateTime.HasValue ? referenceDateTime.Value.Ticks : 0);
				// An AM/PM-only edit format moves the reference time twelve hours to the chosen
				// half. With no reference, tick zero is used, so "PM" gives 12:00 on the minimum
				// date. The designator match is exact and case-sensitive.
				if (text == cultureInfo.DateTimeFormat.AMDesignator)
				{
					if (d.Hour >= 12)
					{
						d = d.AddHours(-12);
					}

					formattedDateTime = d;
					return true;
				}
				
				if (text == cultureInfo.DateTimeFormat.PMDesignator)
				{
					if (d.Hour < 12)
					{
						d = d.AddHours(12);
					}
					
					formattedDateTime = d;
					return true;
				}
				
				return false;
			}
			else if (DateTime.TryParseExact(text, formatString, cultureInfo, DateTimeStyles.AllowWhiteSpaces, out output))
			{
				//has AM PM designator?
				bool is12HrDisplay = formatString.Contains("%h");
				// "%h" appears in edit formats produced from "%I" and "%X". Without "tt", the hour
				// then keeps the current value's half of the day in GetFormattedDateTime.
				bool hasAMPMDesignator = formatString.Contains("tt");

				var dateTimeVal = GetFormattedDateTime(referenceDateTime, output, dateTimePart, is12HrDisplay, hasAMPMDesignator);
				if (dateTimeVal.HasValue)
				{
					formattedDateTime = dateTimeVal.Value;
					return true;
				}
			}
			
			// Reached when the exact parse fails; formattedDateTime stays null.
			return false;
		}
	}
}
