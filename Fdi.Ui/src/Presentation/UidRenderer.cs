/*
 * Turns UID layout XML into view models bound to one device and shows them as WPF views built by
 * the views factory. One DeviceContext, shared by every view model, holds the data item store and
 * wraps the host's action runner, so the host's requests during an action appear as pending-action
 * windows on this renderer's dispatcher. ReadUid keeps each root menu so Dispose can dispose them
 * and then delete the store's subscription; Render builds a root view and selects its menu. View
 * models call OpenDetailsWindow through IUidRendererState to open a menu reference's layout in a
 * window or modal dialog, whose view models are disposed when it closes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Serialization;
using Fdi.Ui.View;
using Fdi.Ui.ViewModel;
using Fdi.Ui.ViewModel.Layout;
using Fdi.Ui.ViewModel.PendingAction;
using uFDI.Infrastructure.DeviceAccess;
using uFDI.Infrastructure.Dtm.Ui;
using uFDI.Infrastructure.Frame;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.Presentation
{
    /// <summary>
    /// The engine's entry: reads a UID into view models over the device, renders them through the
    /// views factory and opens the windows and dialogs they link to.
    /// </summary>
    public sealed class UidRenderer : IUidRendererState, IDisposable
    {
        /// <summary>
        /// Built once and shared by all renderers, since creating an XmlSerializer for a type is
        /// costly.
        /// </summary>
        private static readonly XmlSerializer UidSerializer = new XmlSerializer(typeof(UidLayoutInformation));
        private readonly UidSettings _settings;
        private readonly ViewsFactory _viewsFactory;
        private readonly DeviceContext _deviceContext;
        /// <summary>
        /// Root menus made by ReadUid, held until Dispose disposes them.
        /// </summary>
        private readonly List<MenuLayoutViewModelBase> _rootMenus = new List<MenuLayoutViewModelBase>();
        private bool _isUiEnabled;

        public UidRenderer(UidSettings settings, ViewsFactory viewsFactory, IDeviceModel deviceModel,
            IDeviceInstanceUiManager deviceInstanceUiManager,
            Action<string, string, ActionT[], ActionType, Func<bool, object>> executeAction,
            CultureInfo culture, RegionInfo country, Context context, TraceEventTypes traceLevel)
        {
            _settings = settings;
            _viewsFactory = viewsFactory;
            // The host's runner is wrapped so every run goes through RunAction; a null runner
            // stays null, and DeviceContext.ExecuteAction then completes with false at once.
            _deviceContext = new DeviceContext(deviceModel, executeAction == null ? null
                : (Action<string, string, ActionT[], ActionType, Func<bool, object>>)((label, help, actions, actionType, completed) => RunAction(executeAction, label, help, actions, actionType, completed)));
            DeviceInstanceUiManager = deviceInstanceUiManager;
            CurrentCulture = culture;
            CurrentCountry = country;
            Context = context;
            TraceLevel = traceLevel;
            // The dispatcher of the constructing thread; RunAction posts the host's requests to
            // it, so they are shown on the thread that built the renderer.
            Dispatcher = Dispatcher.CurrentDispatcher;
            LocalizedResources = new LocalizedResources();
            IsUiEnabled = true;
            if (viewsFactory != null)
            {
                // The factory fills the store for the culture; ShowWindow later reads the OK label
                // from it.
                viewsFactory.SetLocalizedResources(LocalizedResources, culture);
            }
        }

        public event UnhandledExceptionEventHandler UnhandledException;

        public Dispatcher Dispatcher { get; private set; }

        public event EventHandler IsUiEnabledChanged;

        public bool IsUiEnabled
        {
            get { return _isUiEnabled; }
            // Raises IsUiEnabledChanged on every set, even when the value is unchanged.
            set
            {
                _isUiEnabled = value;
                var handler = IsUiEnabledChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The request of the running action that waits for an answer; null when there is none.
        /// </summary>
        public IPendingActionViewModel PendingAction { get; private set; }

        public bool Specialist
        {
            // Read from the settings on each access; a null settings object makes this throw.
            get { return _settings.Specialist; }
        }

        /// <summary>
        /// Set only by Dispose.
        /// </summary>
        public bool IsDoomed { get; private set; }

        public Context Context { get; private set; }

        public TraceEventTypes TraceLevel { get; private set; }

        public ITrace Trace { get; private set; }

        public RegionInfo CurrentCountry { get; private set; }

        public CultureInfo CurrentCulture { get; private set; }

        public LocalizedResources LocalizedResources { get; private set; }

        public IDeviceInstanceUiManager DeviceInstanceUiManager { get; private set; }

        /// <summary>
        /// Reads a UID (UidLayoutInformation XML) into the view model of its top layout.
        /// </summary>
        public IRootMenuViewModel ReadUid(string uidXml)
        {
            UidLayoutInformation uid;
            using (var reader = new StringReader(uidXml))
            {
                // Malformed XML makes the serializer throw an InvalidOperationException.
                uid = (UidLayoutInformation)UidSerializer.Deserialize(reader);
            }

            // Only a MenuT top item is accepted; any other item type, or none, throws
            // InvalidLayoutInformation.
            var menu = uid.Item as MenuT;
            if (menu == null)
            {
                throw new UiEngineException(UiEngineErrorCode.InvalidLayoutInformation);
            }

            // A root menu has no parent and a fresh layout context; each ReadUid call builds a
            // separate tree over the one shared DeviceContext.
            var rootMenu = new MenuViewModel(this, _deviceContext, new UidLayoutContext(), null, menu)
            {
                ViewsFactory = _viewsFactory,
                LayoutSettings = _settings.LayoutSettings
            };
            // The list only grows until Dispose, so reading the same UID twice keeps two menus.
            _rootMenus.Add(rootMenu);
            return rootMenu;
        }

        /// <summary>
        /// The tree view of a root menu, with the menu's items in it.
        /// </summary>
        public FrameworkElement Render(IRootMenuViewModel rootMenu)
        {
            // Needs a views factory; with the null one the constructor allows, this throws.
            var view = _viewsFactory.CreateRootMenuView(rootMenu);
            // Selected only after its view exists, so the view is in place when the menu reacts.
            rootMenu.ItemSelected();
            return view;
        }

        public void OpenDetailsWindow(DeviceContext deviceContext, MenuLayoutViewModelBase parent, MenuReferenceT menuReference, bool isDialog)
        {
            // Only a reference to a LayoutT opens a window; any other referenced item is ignored
            // without notice.
            var layout = menuReference.Item as LayoutT;
            if (layout == null)
            {
                return;
            }

            var layoutContext = new UidLayoutContext { IsModal = isDialog };
            var viewModel = new LayoutViewModel(this, deviceContext, layoutContext, parent, layout);
            // The reference's own label wins; the layout's label is the fallback title.
            ShowWindow(viewModel, menuReference.Label ?? layout.Label, isDialog);
        }

        /// <summary>
        /// Hands the actions to the host's action runner; while they run, the host's requests
        /// (IDeviceInstanceUiManager.ActionRequest) appear as a pending action in a window, and its
        /// answers go back to the host.
        /// </summary>
        private void RunAction(Action<string, string, ActionT[], ActionType, Func<bool, object>> executeAction, string label, string help, ActionT[] actions, ActionType actionType, Func<bool, object> completed)
        {
            // Read once, so the same manager is unsubscribed that was subscribed.
            var uiManager = DeviceInstanceUiManager;
            // Posted rather than run inline, so ShowPendingAction and the windows it opens always
            // run on the renderer's dispatcher thread.
            HandleActionRequest onActionRequest = (sender, args) => Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => ShowPendingAction(label, help, args)));
            if (uiManager != null)
            {
                uiManager.ActionRequest += onActionRequest;
            }
            // The handler is detached in the completion callback, before the caller's completed
            // runs, so requests after the action ends are not shown; if the runner never calls
            // back, it stays attached.
            executeAction(label, help, actions, actionType, invocationSucceeded =>
            {
                if (uiManager != null)
                {
                    uiManager.ActionRequest -= onActionRequest;
                }
                // The caller's return value goes back to the runner unchanged.
                return completed(invocationSucceeded);
            });
        }

        public void RaiseUnhandledExceptionEvent(object sender, UnhandledExceptionEventArgs args)
        {
            var handler = UnhandledException;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void Dispose()
        {
            // Set first, so anything checking IsDoomed while the root menus are disposed already
            // sees the teardown.
            IsDoomed = true;
            _rootMenus.ForEach(rootMenu => rootMenu.Dispose());
            _rootMenus.Clear();
            // Deleting the one subscription removes all its monitored items at once instead of
            // unsubscribing each.
            _deviceContext.DataItemStore.DeleteSubscription();
        }

        /// <summary>
        /// Shows a request of the running action; a request the engine refuses is reported through
        /// UnhandledException and answered as aborted (InvalidActionRequest), which ends the action.
        /// </summary>
        private void ShowPendingAction(string label, string help, BuiltinArgs args)
        {
            PendingActionViewModel pendingAction;
            try
            {
                // The view model reads args.Request and throws on a request it cannot handle; its
                // responder sends each answer back to the host for these same args.
                pendingAction = new PendingActionViewModel(this, label, help, args.Request, response => DeviceInstanceUiManager.SendActionResponse(args, response));
            }
            catch (Exception exception)
            {
                // Reported as non-terminating, so the renderer keeps running.
                RaiseUnhandledExceptionEvent(this, new UnhandledExceptionEventArgs(exception, false));
                // The aborted answer has no Uid and carries the exception message, so the host's
                // action ends instead of waiting.
                DeviceInstanceUiManager.SendActionResponse(args, new ActionResponseInfo(null, string.Empty, new BuiltInDialogAbortedError(exception.Message, BuiltInDialogAbortedError.UiEngineErrorCode.InvalidActionRequest)));
                return;
            }
            // Attached before PendingAction is set; on close the renderer drops and disposes this
            // request.
            pendingAction.Closed += (sender, e) =>
            {
                PendingAction = null;
                pendingAction.Dispose();
            };
            // Holds only the latest request; a newer one replaces the reference to an older one.
            PendingAction = pendingAction;
            // Without a views factory the request is held in PendingAction but no window opens.
            if (_viewsFactory != null)
            {
                PendingActionWindow.Show(_viewsFactory, pendingAction);
            }
        }

        /// <summary>
        /// Shows a layout in a window: pages as tabs, a lone item in a single item window, else the
        /// layout view; a dialog gets an OK button and is modal.
        /// </summary>
        private void ShowWindow(LayoutViewModel viewModel, string title, bool isDialog)
        {
            var window = new Window { Title = title, SizeToContent = SizeToContent.WidthAndHeight };
            // WPF makes the first window of an application its MainWindow; this check keeps the
            // window from being set as its own owner, which WPF rejects.
            if (Application.Current != null && Application.Current.MainWindow != window)
            {
                window.Owner = Application.Current.MainWindow;
            }

            // A direct cast: a CurrentLayout of any other type throws InvalidCastException here.
            var items = (List<object>)viewModel.CurrentLayout;
            FrameworkElement content;
            SingleLayoutItemWindowViewModel singleItem = null;
            // Example: three page items give three tabs; an empty list goes to the last branch,
            // since All is true on empty and Count > 0 rules it out.
            if (items.Count > 0 && items.All(item => item is IPageViewModel))
            {
                // The factory must return a TabControl here; the Closed handler also walks its
                // Items.
                var tabs = (TabControl)_viewsFactory.CreateUidTabView(_settings.LayoutSettings);
                foreach (IPageViewModel page in items)
                {
                    tabs.Items.Add(new TabItem { Header = page.Label, Content = _viewsFactory.CreateUidPageView(page) });
                }

                content = tabs;
            }
            else if (items.Count == 1 && !(items[0] is IMenuLayoutViewModel) && viewModel.Layout.LayoutItems.Items.Length == 1)
            {
                // Example: one non-menu item whose layout declares exactly one item gets this
                // window; one page alone already took the tab branch.
                singleItem = new SingleLayoutItemWindowViewModel(this, viewModel, items[0]);
                content = _viewsFactory.CreateSingleLayoutItemWindowView(singleItem);
            }
            else
            {
                // Mixed items, menus, or a layout declaring more items than it shows fall to the
                // general layout view.
                content = _viewsFactory.CreateUidLayoutView(viewModel);
            }

            var panel = new DockPanel();
            if (isDialog)
            {
                // A dialog gets one OK action that closes the window; a missing OK entry in the
                // resources gives a null label.
                var actionArea = new UipActionAreaViewModel(this, new[] { new UipActionViewModel(this, (string)LocalizedResources[ResourceKey.RES_OK], window.Close) });
                var actionAreaView = _viewsFactory.CreateUidActionAreaView(actionArea);
                DockPanel.SetDock(actionAreaView, Dock.Bottom);
                panel.Children.Add(actionAreaView);
            }

            // Added last so DockPanel's LastChildFill gives the content the space left above the
            // action area.
            panel.Children.Add(content);
            window.Content = panel;
            // On close the page views of all tabs, the content, the single-item view model (null
            // when unused) and last the layout view model are disposed.
            window.Closed += (sender, args) =>
            {
                var tabs = content as TabControl;
                if (tabs != null)
                {
                    foreach (TabItem tab in tabs.Items)
                    {
                        viewModel.DisposeObject(tab.Content);
                    }
                }

                viewModel.DisposeObject(content);
                viewModel.DisposeObject(singleItem);
                viewModel.Dispose();
            };
            if (isDialog)
            {
                // ShowDialog blocks until the dialog closes, so OpenDetailsWindow returns only
                // after the Closed cleanup has run.
                window.ShowDialog();
            }
            else
            {
                // Show returns at once; cleanup runs later from Closed.
                window.Show();
            }
        }
    }
}
