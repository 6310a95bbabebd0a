/*
 * Checks the chart view models. A ChartParameterViewModel follows one node, and a chart built from
 * a UID raises its events on the dispatcher. LinePoints turns sampled values into screen points.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Fdi.Ui.Presentation;
using Fdi.Ui.View.Charts;
using Fdi.Ui.ViewModel;
using Fdi.Ui.ViewModel.Content;
using Stubs;
using uFDI.Infrastructure.Datatypes;
using Xunit;

namespace Tests.Ui
{
    // A chart's sources need PresentationCore (a source's LineColor is a Color?), which Mono lacks:
    // the charts read here have none.
    public class ChartViewModelTests
    {
        [Fact]
        public void ChartValueFollowsTheDeviceAndReportsEachNewValue()
        {
            var device = new DeviceModelStandIn { ["/pv"] = new FloatValue(1.5f) };
            var state = RendererTests.NewRenderer(device);
            var refreshed = 0;
            // The refresh callback runs once for the first value read and once for each later
            // device change until Dispose, so the count is 2 after one change and still 2 after
            // disposal.
            var parameter = new ChartParameterViewModel(state, new DeviceContext(device, null), "/pv", () => refreshed++);
            RendererTests.Pump(state.Dispatcher);
            Assert.Equal(1.5, parameter.Value);

            device["/pv"] = new FloatValue(2.5f);
            Assert.Equal(2.5, parameter.Value);
            Assert.Equal(2, refreshed);
            parameter.Dispose();
            device["/pv"] = new FloatValue(3.5f);
            Assert.Equal(2, refreshed);
        }

        [Fact]
        public void AViewMadeAfterTheChartGetsItsUpdateAndAPointEachCycle()
        {
            var state = RendererTests.NewRenderer(new DeviceModelStandIn());
            var root = state.ReadUid(@"<UidLayoutInformation xmlns='http://fdi.org/2010/client'><Menu><Label>R</Label><LayoutItems>
                <Chart><Label>C</Label><CycleTime>10</CycleTime></Chart></LayoutItems></Menu></UidLayoutInformation>");
            root.ItemSelected();
            var chart = (IChartViewModel)((IEnumerable<object>)root.CurrentLayout).Single();
            int updated = 0, points = 0;
            var frame = new DispatcherFrame();
            chart.ChartUpdated += (sender, args) => updated++;
            // The frame keeps running until the second ChartRefreshed, so PushFrame returns only
            // after two refresh cycles.
            chart.ChartRefreshed += (sender, args) => frame.Continue = ++points < 2;
            // ChartUpdated fires once during this pump, even though the handler was attached after
            // the chart was made.
            RendererTests.Pump(state.Dispatcher);
            Assert.Equal(1, updated);
            Dispatcher.PushFrame(frame);
            chart.Dispose();
        }

        [Fact]
        public void ALinePointWithoutAValueIsLeftOut()
        {
            // The NaN sample yields no point; the two samples of 1 become (10, 50) and (20, 50)
            // with the arguments 10, 100, 0 and 2.
            var points = LinePoints.Of(new[] { double.NaN, 1, 1 }, 10, 100, 0, 2).ToList();
            Assert.Equal(new[] { new Point(10, 50), new Point(20, 50) }, points);
        }
    }
}
