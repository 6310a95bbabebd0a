using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Threading;
using Fdi.Ui;
using Fdi.Ui.Presentation;
using Fdi.Ui.ViewModel;
using Stubs;
using uFDI.Infrastructure.Dtm.Ui;
using uFDI.Infrastructure.Frame;
using uFdiDtm.DataContracts.ActionManagement;
using Xunit;

namespace Tests.Ui
{
    public class RendererTests
    {
        /// <summary>
        /// The root menu holds a Window and a submenu. The submenu holds text, a row break, a group
        /// with one action, and a dialog, and the first test expects them in that order.
        /// </summary>
        internal const string Uid = @"<UidLayoutInformation xmlns='http://fdi.org/2010/client'>
  <Menu><Label>Root</Label><LayoutItems>
    <Window><Label>Setup</Label><LayoutItems><Text>t</Text></LayoutItems></Window>
    <Menu><Label>Sub</Label><LayoutItems>
      <Text>Hello</Text><RowBreak/>
      <Group><Label>G</Label><LayoutItems><Action><Label>Reset</Label></Action></LayoutItems></Group>
      <Dialog><Label>Ask</Label></Dialog>
    </LayoutItems></Menu>
  </LayoutItems></Menu>
</UidLayoutInformation>";

        internal static UidRenderer NewRenderer(DeviceModelStandIn device, IDeviceInstanceUiManager deviceInstanceUiManager = null,
            Action<string, string, ActionT[], ActionType, Func<bool, object>> executeAction = null) =>
            new UidRenderer(new UidSettings(false, new UidLayoutSettings(), false), null, device, deviceInstanceUiManager, executeAction,
                CultureInfo.InvariantCulture, new RegionInfo("US"), Context.Online, TraceEventTypes.None);

        /// <summary>
        /// Runs the work queued on the dispatcher, such as device callbacks handed to the owner thread.
        /// </summary>
        internal static void Pump(Dispatcher dispatcher)
        {
            var frame = new DispatcherFrame();
            // The Background-priority callback ends the nested frame, and PushFrame keeps running
            // the dispatcher loop until that happens. Work queued earlier at higher priority
            // therefore runs first.
            dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(f => { ((DispatcherFrame)f).Continue = false; return null; }), frame);
            Dispatcher.PushFrame(frame);
        }

        [Fact]
        public void SelectingAMenuGivesOneViewModelPerItem()
        {
            var root = NewRenderer(new DeviceModelStandIn()).ReadUid(Uid);
            root.ItemSelected();
            var items = ((IEnumerable<object>)root.CurrentLayout).ToList();
            Assert.Equal("Root", root.Label);
            Assert.IsAssignableFrom<IWindowButtonViewModel>(items[0]);
            Assert.Equal(MenuItemKind.Window, ((IMenuItemViewModel)items[0]).MenuItemKind);
            var sub = Assert.IsAssignableFrom<IRootMenuViewModel>(items[1]);

            var updates = 0;
            sub.LayoutUpdated += (s, e) => updates++;
            // A submenu's layout stays null until it is selected, and selecting it raises
            // LayoutUpdated exactly once.
            Assert.Null(sub.CurrentLayout);
            sub.ItemSelected();
            Assert.Equal(1, updates);
            var subItems = ((IEnumerable<object>)sub.CurrentLayout).ToList();
            Assert.Equal("Hello", Assert.IsAssignableFrom<ITextViewModel>(subItems[0]).Label);
            // A row break is returned as the enum value itself rather than as a view model.
            Assert.Equal(RenderableTypes.RowBreak, subItems[1]);
            var group = Assert.IsAssignableFrom<IMenuLayoutViewModel>(subItems[2]);
            // A group placed directly inside a menu counts as one nesting level.
            Assert.Equal(1, group.LayoutContext.GroupNesting);
            Assert.IsAssignableFrom<IActionViewModel>(((IEnumerable<object>)group.CurrentLayout).Single());
            // The Dialog element is rendered as a window button, like Window.
            Assert.IsAssignableFrom<IWindowButtonViewModel>(subItems[3]);
        }

        [Fact]
        public void UidWhoseTopIsNotAMenuIsRefused()
        {
            var exception = Assert.Throws<UiEngineException>(() => NewRenderer(new DeviceModelStandIn())
                .ReadUid("<UidLayoutInformation xmlns='http://fdi.org/2010/client'><Window><Label>W</Label></Window></UidLayoutInformation>"));
            Assert.True(exception.ErrorCode == UiEngineErrorCode.InvalidLayoutInformation);
        }
    }
}
