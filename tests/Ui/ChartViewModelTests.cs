using Fdi.Ui.Presentation;
using Fdi.Ui.ViewModel.Content;
using Stubs;
using uFDI.Infrastructure.Datatypes;
using Xunit;

namespace Tests.Ui
{
    // The chart and its sources need PresentationCore (a source's LineColor is a Color?): built, not run.
    public class ChartViewModelTests
    {
        [Fact]
        public void ChartValueFollowsTheDeviceAndReportsEachNewValue()
        {
            var device = new DeviceModelStandIn { ["/pv"] = new FloatValue(1.5f) };
            var state = RendererTests.NewRenderer(device);
            var refreshed = 0;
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
    }
}
