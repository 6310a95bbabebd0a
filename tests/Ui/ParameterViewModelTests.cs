/*
 * Tests the parameter view models that ParameterViewModelFactory picks by UI template: numeric,
 * enumeration, bit enumeration and date-time parameters, plus a GridViewModel. Create stores the
 * node's value on the device and builds a ParameterT. It asserts that the factory returns the
 * expected view model type, then pumps the dispatcher for the first read. Edits go through
 * PrepareModification and then CompleteModification, and the written value is checked on the
 * device after another pump.
 */
using System;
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
    public class ParameterViewModelTests
    {
        private readonly DeviceModelStandIn device = new DeviceModelStandIn();
        private readonly UidRenderer state;

        public ParameterViewModelTests()
        {
            state = RendererTests.NewRenderer(device);
        }

        /// <summary>
        /// T names the view model type the template should produce; Assert.IsType fails the test on
        /// any other type.
        /// </summary>
        private T Create<T>(string node, DataValue value, object template, string displayFormat = null, RangeListT ranges = null) where T : ParameterViewModelBase
        {
            device[node] = value;
            var parameter = new ParameterT { NodePath = node, UITemplate = new UiTemplateT { Item = template }, DisplayFormat = displayFormat, RangeList = ranges };
            var viewModel = Assert.IsType<T>(ParameterViewModelFactory.Create(parameter, new DeviceContext(device, null), null, state));
            RendererTests.Pump(state.Dispatcher);
            return viewModel;
        }

        [Fact]
        public void NumberFollowsTheDeviceAndAnEditReachesIt()
        {
            // %.1f rounds 1.24 to 1.2, and later shows 3 as 3.0.
            var viewModel = Create<NumericParameterViewModel>("/p", new DoubleValue(1.24), NumericDataT.Double, "%.1f");
            Assert.Equal("1.2", viewModel.DisplayValue);
            device["/p"] = new DoubleValue(3);
            RendererTests.Pump(state.Dispatcher);
            Assert.Equal("3.0", viewModel.DisplayValue);

            Exception result = new Exception("not completed");
            IParameterViewModelBase edited = viewModel;
            // CompleteModification is called from PrepareModification's callback, so the edit has
            // started before the text is committed.
            edited.PrepareModification(ex => edited.CompleteModification("12.5", done => result = done));
            RendererTests.Pump(state.Dispatcher);
            // A null exception means the write succeeded.
            Assert.Null(result);
            Assert.Equal(12.5, device["/p"].Value);
            Assert.Equal("12.5", viewModel.DisplayValue);
        }

        [Fact]
        public void AnEddDisplayFormatWithoutPercentShowsTheValue()
        {
            // .3f without a percent sign is applied as a conversion: 101.3254 shows as 101.325.
            Assert.Equal("101.325", Create<NumericParameterViewModel>("/p", new DoubleValue(101.3254), NumericDataT.Double, ".3f").DisplayValue);
        }

        [Fact]
        public void TextThatIsNoNumberOrOutOfRangeIsNotWritten()
        {
            var ranges = new RangeListT { Range = new[] { new RangeT { MinimumValue = new VariantT { Item = 0.0, ItemElementName = FdiVariantType.Double }, MaximumValue = new VariantT { Item = 10.0, ItemElementName = FdiVariantType.Double } } } };
            IParameterViewModelBase viewModel = Create<NumericParameterViewModel>("/p", new DoubleValue(1), NumericDataT.Double, ranges: ranges);
            Exception result = null;
            // abc fails at parsing before any pump, so the callback already holds an exception.
            viewModel.CompleteModification("abc", ex => result = ex);
            Assert.NotNull(result);
            Assert.Equal(StatusCode.ClientParseFailed, ((NumericParameterViewModel)viewModel).StatusCode);
            // 11 parses but lies outside [0, 10], so nothing is written and the device keeps 1.0.
            viewModel.CompleteModification("11", ex => result = ex);
            RendererTests.Pump(state.Dispatcher);
            Assert.Equal(StatusCode.ClientOutOfRange, ((NumericParameterViewModel)viewModel).StatusCode);
            Assert.Equal(ModificationState.ModificationFailed, viewModel.ModificationState);
            Assert.Equal(1.0, device["/p"].Value);
        }

        [Fact]
        public void ANewDeviceValueEndsTheStatusOfAFailedEdit()
        {
            var viewModel = Create<NumericParameterViewModel>("/p", new DoubleValue(1), NumericDataT.Double);
            viewModel.CompleteModification("abc", ex => { });
            Assert.Equal(StatusCode.ClientParseFailed, viewModel.StatusCode);
            // A fresh device value replaces the ClientParseFailed status with Good.
            device["/p"] = new DoubleValue(2);
            RendererTests.Pump(state.Dispatcher);
            Assert.Equal(StatusCode.Good, viewModel.StatusCode);
        }

        [Fact]
        public void ANumberIsWrittenInTheTypeOfTheNodesValue()
        {
            IParameterViewModelBase viewModel = Create<NumericParameterViewModel>("/i", new IntValue(1), NumericDataT.SignedInteger);
            // The text 7 is written as an IntValue, matching the node's existing IntValue.
            viewModel.CompleteModification("7", ex => { });
            RendererTests.Pump(state.Dispatcher);
            Assert.Equal(7, Assert.IsType<IntValue>(device["/i"]).Value);
        }

        [Fact]
        public void GridStopsFollowingItsNodesWhenDisposed()
        {
            var context = new DeviceContext(device, null);
            device["/g"] = new DoubleValue(1);
            context.DataItemStore.AddDataItem("/g", statusCode => { });
            var grid = new GridViewModel(state, context, null, new GridT { VectorList = new VectorListT { Vector = new[] { new VectorT { Items = new VectorTItems { Items = new object[] { new ParameterT { NodePath = "/g" } } } } } } });
            RendererTests.Pump(state.Dispatcher);
            // After Dispose the first row's second cell still holds 1, although the device has
            // moved to 2.
            grid.Dispose();
            device["/g"] = new DoubleValue(2);
            RendererTests.Pump(state.Dispatcher);
            Assert.Equal("1", grid.Rows[0][1]);
        }

        [Fact]
        public void EnumerationSelectsTheDeviceItemAndWritesTheChosenOne()
        {
            var items = new EnumerationItemListT { EnumerationItem = new[] { new EnumerationItemT { Value = 1, Label = "On" }, new EnumerationItemT { Value = 2, Label = "Off" } } };
            // The device value 2 selects the item labelled Off.
            var viewModel = Create<EnumerationParameterViewModel>("/e", new ULongValue(2), items);
            Assert.Equal("Off", viewModel.SelectedEnumeration.Label);

            // Writing the first item's value stores 1UL on the device, and the selection follows
            // to On.
            viewModel.PrepareModification(ex => viewModel.CompleteModification(items.EnumerationItem[0].Value, done => { }));
            RendererTests.Pump(state.Dispatcher);
            Assert.Equal(1UL, device["/e"].Value);
            Assert.Equal("On", viewModel.SelectedEnumeration.Label);
        }

        [Fact]
        public void BitEnumerationShowsTheSetBitsAndDateTemplatesGetTheDateTimeViewModel()
        {
            var bits = new BitEnumerationItemListT { BitEnumerationItem = new[] { new BitEnumerationItemT { Value = 1, Label = "A" }, new BitEnumerationItemT { Value = 2, Label = "B" }, new BitEnumerationItemT { Value = 4, Label = "C" } } };
            // Value 5 has bits 1 and 4 set, so the labels A and C are joined with a comma and a
            // space.
            Assert.Equal("A, C", Create<BitEnumerationParameterViewModel>("/b", new ULongValue(5), bits).DisplayValue);
            // A DateTimeDataT template must make the factory return DateTimeParameterViewModel;
            // Create's type check is the assertion.
            Create<DateTimeParameterViewModel>("/d", new DateTimeValue(DateTime.Now), DateTimeDataT.Time);
        }
    }
}
