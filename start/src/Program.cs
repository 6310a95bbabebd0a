/*
 * Starts a WPF application that shows a device UI. It reads the language, data path and package id
 * from App.config, then loads the package info, the device's node values and its UID from the
 * package folder. From these it builds the host view model, its edit context and a UID renderer. A
 * list offers the UID's root menus, and selecting one renders it into the host view. Closing the
 * main window disposes the renderer and the host view model, and then Run returns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml;
using Fdi.Ui;
using Fdi.Ui.Presentation;
using Fdi.Ui.View;
using KGP5000HARTDTM.Ui.View;
using KGP5000HARTDTM.Ui.ViewModel;
using Stubs;
using uDTM.Common;
using uDTM.DataTypes;
using uDTMBase.Common;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.Dtm.Ui;
using uFDI.Infrastructure.Frame;
using uFdiDtm.Common;
using uFdiDtm.DeviceUI;
using uFdiDtm.DeviceUI.View;

namespace KGP5000HARTDTM.Start
{
    /// <summary>
    /// Plays the FDT frame: from the settings in App.config it loads the device UI over the device
    /// stand-in, with the data of the installed package, and shows it in a window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var application = new Application();
            // uint.Parse throws when LanguageId is missing or not a number, before anything is
            // shown.
            uint languageId = uint.Parse(ConfigurationManager.AppSettings["LanguageId"], CultureInfo.InvariantCulture);
            // A relative AppDataPath is resolved against the executable's folder, not the working
            // directory.
            string appDataPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["AppDataPath"]));
            string packageFolder = Path.Combine(appDataPath, "Package", ConfigurationManager.AppSettings["PackageId"]);

            ILogger log = new TraceLogger();
            var dtmInfo = new DtmInfo
            {
                LanguageID = languageId,
                AppDataPath = appDataPath,
                Descriptor = "Pressure transmitter, HART",
                VendorName = "Manufacturer",
                Date = DateTime.Today,
                Version = typeof(DeviceUiHostViewModel).Assembly.GetName().Version,
                StateMachine = DTMState.DTMStateConnected,
                DtmDataState = DtmDataState.AllDataLoaded,
                UserInfo = new DtmUserInfo { FDTUserInformation = new FDTUserInformation { UserLevel = FdtUserLevel.planningEngineer } }
            };
            var frameUi = new FrameUiStandIn();
            var connector = new UDtmUIConnectorStandIn(Path.Combine(packageFolder, "PackageInstance.xml"));
            PackageInfo packageInfo = Utility.DataContractSerializer<PackageInfo>.Deserialize(connector.GetPackageInstanceInfo(), null);

            var device = new DeviceModelStandIn();
            using (XmlReader reader = XmlReader.Create(Path.Combine(packageFolder, "NodeValues.xml")))
            {
                // NodeValues.xml must hold a data-contract serialized Dictionary<string,
                // DataValue>; each entry becomes the device's value for that node key.
                foreach (var node in (Dictionary<string, DataValue>)new DataContractSerializer(typeof(Dictionary<string, DataValue>)).ReadObject(reader))
                {
                    device[node.Key] = node.Value;
                }
            }

            // Only one root menu is listed, read from Uid.xml; its label is parsed from the file
            // when the entry is made.
            var rootMenus = new List<EntryPoint> { new RootMenuEntryPoint(File.ReadAllText(Path.Combine(packageFolder, "Uid.xml"))) };
            var hostViewModel = new DeviceUiHostViewModel(new UiDmsHandler(frameUi), packageInfo, dtmInfo, Dispatcher.CurrentDispatcher, rootMenus, log);
            // Apply and Revert follow the active edit context only from when they exist, so they are made first.
            var commands = new[] { hostViewModel.ApplyCommnad, hostViewModel.RevertCommnad };
            // The renderer below is given this edit context, so the context must be set before the
            // renderer is made.
            hostViewModel.EditContextManager.ActiveEditContext = new uFdiDtm.DeviceUI.Model.EditContext(device, hostViewModel);

            CultureInfo culture = hostViewModel.Culture;
            var deviceInstanceUiManager = new DeviceInstanceUiManagerStandIn(new UipManagerStandIn(frameUi));
            // The renderer uses the host's culture and its region, runs actions through
            // deviceInstanceUiManager and traces only errors and warnings.
            var renderer = new UidRenderer(new UidSettings(false, new UidLayoutSettings(), true, false), ViewsFactory.GetDefaultViewFactory(),
                hostViewModel.EditContextManager.ActiveEditContext, deviceInstanceUiManager, deviceInstanceUiManager.ExecuteAction, culture, new RegionInfo(culture.Name), Context.Online, TraceEventTypes.Error | TraceEventTypes.Warning);
            renderer.UnhandledException += (sender, args) => log.Exception("UidRenderer: unhandled exception", args.ExceptionObject as Exception);

            var hostView = new DeviceUiHostView { DataContext = hostViewModel };
            var navigation = new ListBox { ItemsSource = rootMenus, DisplayMemberPath = "Label" };
            // Each RootMenuEntryPoint renders once and keeps its view, so returning to a menu
            // shows the same view; a selection that is not a RootMenuEntryPoint clears the
            // content.
            navigation.SelectionChanged += (sender, args) => ((ContentControl)hostView.FindName("MenuContent")).Content = (navigation.SelectedItem as RootMenuEntryPoint)?.Render(renderer);
            ((ContentControl)hostView.FindName("NavigationContent")).Content = navigation;
            // This is set after the handler is attached, so the first menu is rendered before the
            // window opens.
            navigation.SelectedIndex = 0;

            var about = new MenuItem { Header = "_About" };
            var menu = new Menu { Items = { about } };
            DockPanel.SetDock(menu, Dock.Top);
            var window = new Window { Title = "KGP5000 HART", Width = 1024, Height = 768, Content = new DockPanel { Children = { menu, hostView } } };
            // The About dialog is modal, and its view is disposed whenever its window closes,
            // whether through the view's Close or by the user.
            about.Click += (sender, args) =>
            {
                var aboutView = new AboutView(log, dtmInfo, connector);
                var aboutWindow = new Window { Title = "About", Owner = window, SizeToContent = SizeToContent.WidthAndHeight, Content = aboutView };
                aboutView.Close += aboutWindow.Close;
                aboutWindow.Closed += (s, e) => aboutView.Dispose();
                aboutWindow.ShowDialog();
            };
            hostView.Close += window.Close;
            // This runs however the main window closes, including through the host view's Close.
            window.Closed += (sender, args) =>
            {
                renderer.Dispose();
                hostViewModel.Dispose();
            };
            application.Run(window);
        }
    }
}
