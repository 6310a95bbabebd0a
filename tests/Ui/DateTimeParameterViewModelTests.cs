/*
 * Tests DateTimeParameterViewModel for date, date-time and time-value nodes. It covers how a
 * device value is shown through a printf-like time format such as %d.%m.%Y, and how typed text is
 * parsed and checked against the format, limits and range lists. It also covers how a completed
 * edit is written back, or fails. Create stores the node's value, builds the ParameterT and pumps
 * the dispatcher so the first read has arrived. The two localized strings set in the constructor
 * are the texts the range check assembles into StatusInfo.
 */
using System;
using System.Globalization;
using Fdi.Ui;
using Fdi.Ui.Presentation;
using Fdi.Ui.ViewModel;
using Fdi.Ui.ViewModel.Content;
using Stubs;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.DeviceAccess;
using uFdiDtm.DataContracts.ActionManagement;
using Xunit;

namespace Tests.Ui
{
    public class DateTimeParameterViewModelTests
    {
        private const string Node = "/device/date";
        private readonly DeviceModelStandIn device = new DeviceModelStandIn();
        private readonly UidRenderer state;

        public DateTimeParameterViewModelTests()
        {
            state = RendererTests.NewRenderer(device);
            // The out-of-range test expects StatusInfo to start with the second text, a newline
            // and then this one.
            state.LocalizedResources[ResourceKey.RES_VALID_RANGES] = "Valid ranges: {0}";
            state.LocalizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_OUTOFRANGE] = "Out of range";
        }

        private DateTimeParameterViewModel Create(DateTimeDataT template, string timeFormat, DateTime value, TimeScaleT? scale = null, RangeListT ranges = null)
        {
            device[Node] = new DateTimeValue(value);
            var parameter = new ParameterT { NodePath = Node, UITemplate = new UiTemplateT { Item = template }, TimeFormat = timeFormat, RangeList = ranges };
            // TimeScale follows the XmlSerializer pattern, where it counts only together with
            // TimeScaleSpecified, so both are set.
            if (scale.HasValue)
            {
                parameter.TimeScale = scale.Value;
                parameter.TimeScaleSpecified = true;
            }
            var viewModel = new DateTimeParameterViewModel(parameter, new DeviceContext(device, null), null, state, false);
            // Pumped so the initial device read has reached DisplayValue before the test looks at
            // it.
            RendererTests.Pump(state.Dispatcher);
            return viewModel;
        }

        /// <summary>
        /// A range bound on 1 January of the given year, typed DateTime.
        /// </summary>
        private static VariantT Date(int year) => new VariantT { Item = new DateTime(year, 1, 1), ItemElementName = FdiVariantType.DateTime };

        [Fact]
        public void ShowsDeviceValueInTimeFormatAndWritesAnEdit()
        {
            var viewModel = Create(DateTimeDataT.DateTime, "%d.%m.%Y %H:%M:%S", new DateTime(2009, 2, 3, 14, 5, 6));
            Assert.Equal("03.02.2009 14:05:06", viewModel.DisplayValue);
            Assert.Equal(StatusCode.Good, viewModel.StatusCode);

            // Starting an edit moves the state to Modified.
            viewModel.PrepareModification(ex => Assert.Null(ex));
            Assert.Equal(ModificationState.Modified, viewModel.ModificationState);
            // Single-digit hours, minutes and seconds are accepted for %H, %M and %S; after the
            // write the display pads them back to 07:08:09.
            var value = viewModel.ParseValue("04.02.2010 7:8:9", out bool mismatch, out bool outOfRange);
            viewModel.UpdateChangeStateAndStatusInfoAfterModification("04.02.2010 7:8:9");
            // Valid typed text gives Ok, whereas the device value read earlier gave Good.
            Assert.Equal(StatusCode.Ok, viewModel.StatusCode);

            Exception result = new Exception("not completed");
            // The write finishes on the dispatcher; a null exception in the callback means
            // success.
            viewModel.CompleteModification(value, ex => result = ex);
            RendererTests.Pump(state.Dispatcher);
            Assert.Null(result);
            Assert.Equal(new DateTime(2010, 2, 4, 7, 8, 9), device[Node].Value);
            Assert.Equal(ModificationState.None, viewModel.ModificationState);
            Assert.Equal("04.02.2010 07:08:09", viewModel.DisplayValue);
        }

        [Fact]
        public void RejectedWriteLeavesModificationFailedWithDeviceStatus()
        {
            var viewModel = Create(DateTimeDataT.Date, "%d.%m.%Y", new DateTime(2009, 2, 3));
            // Adding the node to ReadOnlyNodes makes the device refuse the write.
            device.ReadOnlyNodes.Add(Node);
            Exception result = null;
            viewModel.CompleteModification(new DateTime(2011, 1, 1), ex => result = ex);
            RendererTests.Pump(state.Dispatcher);
            Assert.NotNull(result);
            Assert.Equal(ModificationState.ModificationFailed, viewModel.ModificationState);
            Assert.Equal(StatusCode.Bad_NotWritable, viewModel.StatusCode);
        }

        [Fact]
        public void InputIsCheckedForFormatDeviceLimitsAndRanges()
        {
            var ranges = new RangeListT { Range = new[] { new RangeT { MinimumValue = Date(2000), MaximumValue = Date(2010) } } };
            var viewModel = Create(DateTimeDataT.Date, "%d.%m.%Y", new DateTime(2009, 2, 3), ranges: ranges);

            // 2012 parses but lies outside the single range from 2000 to 2010.
            viewModel.UpdateChangeStateAndStatusInfoAfterModification("03.02.2012");
            Assert.Equal(StatusCode.ClientOutOfRange, viewModel.StatusCode);
            Assert.StartsWith("Out of range" + Environment.NewLine + "Valid ranges: ", viewModel.StatusInfo);

            // 31 February is no date, so it fails as a parse error rather than as a range error.
            viewModel.UpdateChangeStateAndStatusInfoAfterModification("31.02.2009");
            Assert.Equal(StatusCode.ClientParseFailed, viewModel.StatusCode);
            // A year of 1899 also fails as a parse error, not as out of range.
            viewModel.UpdateChangeStateAndStatusInfoAfterModification("03.02.1899");
            Assert.Equal(StatusCode.ClientParseFailed, viewModel.StatusCode);
            viewModel.UpdateChangeStateAndStatusInfoAfterModification("03.02.2005");
            Assert.Equal(StatusCode.Ok, viewModel.StatusCode);
        }

        [Fact]
        public void EditFormatTakesFieldsWithoutLeadingZerosAndKeepsTheRest()
        {
            var viewModel = Create(DateTimeDataT.DateTime, "%H:%M", new DateTime(2009, 2, 3, 14, 5, 6));
            Assert.Equal("14:05", viewModel.DisplayValue);
            // Only hour and minute come from the text, read without leading zeros; the date and
            // the seconds (6) are kept from the device value.
            Assert.Equal(new DateTime(2009, 2, 3, 9, 7, 6), viewModel.ParseValue("9:7", out bool mismatch, out bool outOfRange));
            Assert.False(mismatch);
        }

        [Fact]
        public void ScaledTimeValueIsShownAndEnteredAsNumber()
        {
            // 90 seconds shown in the MINUTES scale is 1.5.
            var viewModel = Create(DateTimeDataT.TimeValue, null, new DateTime(TimeSpan.FromSeconds(90).Ticks), TimeScaleT.MINUTES);
            Assert.Equal("1.5", viewModel.DisplayValue);

            var value = viewModel.ParseValue("2", out bool mismatch, out bool outOfRange);
            Assert.False(mismatch);
            Assert.NotNull(value);
            // A negative time value counts as a format mismatch, not as out of range.
            viewModel.ParseValue("-1", out mismatch, out outOfRange);
            Assert.True(mismatch);
            Assert.False(outOfRange);
        }

        [Fact]
        public void TimeValueShownAsDateIsEditable()
        {
            var viewModel = Create(DateTimeDataT.TimeValue, "%m/%d/%Y %I:%M %p", new DateTime(2019, 1, 1, 15, 0, 0));
            Assert.Equal(UiTemplateType.TimeValueDate, viewModel.UiTemplateType);
            Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 0), viewModel.ParseValue("05/06/2020 7:08 AM", out bool mismatch, out bool outOfRange));
            Assert.False(mismatch);
        }

        [Fact]
        public void TwelveWithoutDesignatorKeepsTheServerSideOfTheDay()
        {
            // Only hour and minute are parsed; the rest of each result comes from the server-side
            // value passed in.
            var parts = DateTimeParameterViewModel.DateTimePart.Hour | DateTimeParameterViewModel.DateTimePart.Minute;
            // For 12 with no AM or PM, the half of the day follows the server value: against 9:00
            // the result is 00:30, against 15:00 it is 12:30, and 3:30 against 15:00 becomes
            // 15:30.
            DateTimeParameterViewModel.ParseDateTime("12:30", "%h\\:%m", new DateTime(2020, 1, 1, 9, 0, 0), parts, CultureInfo.InvariantCulture, out DateTime? morning);
            DateTimeParameterViewModel.ParseDateTime("12:30", "%h\\:%m", new DateTime(2020, 1, 1, 15, 0, 0), parts, CultureInfo.InvariantCulture, out DateTime? afternoon);
            DateTimeParameterViewModel.ParseDateTime("3:30", "%h\\:%m", new DateTime(2020, 1, 1, 15, 0, 0), parts, CultureInfo.InvariantCulture, out DateTime? three);
            Assert.Equal(new DateTime(2020, 1, 1, 0, 30, 0), morning);
            Assert.Equal(new DateTime(2020, 1, 1, 12, 30, 0), afternoon);
            Assert.Equal(new DateTime(2020, 1, 1, 15, 30, 0), three);
        }

        [Fact]
        public void ShortYearHasTwoDigits()
        {
            // %D writes month/day/two-digit year, and %y gives the year 2009 as 09.
            Assert.Equal("02/03/09", Create(DateTimeDataT.Date, "%D", new DateTime(2009, 2, 3)).DisplayValue);
            Assert.Equal("03.02.09", Create(DateTimeDataT.Date, "%d.%m.%y", new DateTime(2009, 2, 3)).DisplayValue);
        }
    }
}
