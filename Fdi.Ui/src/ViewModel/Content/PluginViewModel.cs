namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;

    using Fdi.Ui.Common;
    using uFdiDtm.DataContracts.ActionManagement;
    using Fdi.Ui.Presentation;
    using Fdi.Ui.View;
    using Fdi.Ui.ViewModel.Layout;

    using uFDI.Infrastructure.Frame;

    /// <summary>
    /// Contains the view model for plugin layout.
    /// </summary>
    internal sealed class PluginViewModel : ViewModelBase, IPluginViewModel
    {
        #region Fields
        /// <summary>
        /// The uid plugin.
        /// </summary>
        private readonly PluginT uidPlugin;

        /// <summary>
        /// The parent view model.
        /// </summary>
        private readonly LayoutViewModelBase parentViewModel;

        /// <summary>
        /// The UIP Manager associated with this plugin's connection manager
        /// </summary>
        private readonly IUipManager uipManager;

        /// <summary>
        /// Current Context
        /// </summary>
        private readonly IUidRendererState _rendererState;
        /// <summary>
        /// Indicates whether content is visible.
        /// </summary>
        private bool isVisible;

        /// <summary>
        /// The plugin icon.
        /// </summary>
        private ImageSource pluginIcon;

        /// <summary>
        /// cached display options.
        /// </summary>
        private DisplayOptions displayOptions;

        /// <summary>
        /// The launch user interface process command.
        /// </summary>
        private readonly ICommand launchUipCommand;
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginViewModel"/> class.
        /// </summary>
        /// <param name="rendererState">Renderer object to manage UI access</param>
        /// <param name="plugin">The plugin.</param>
        /// <param name="parentViewModel">viewModel corresponding to the parent content</param>
        internal PluginViewModel(IUidRendererState rendererState, PluginT plugin, LayoutViewModelBase parentViewModel)
            : base(rendererState)
        {
            this.uidPlugin = plugin;
            this.parentViewModel = parentViewModel;
            this.uipManager = rendererState.DeviceInstanceUiManager.UipManager;

            this.Label = plugin.Label;
            this.Help = plugin.Help;
            // A plugin with no Visibility attribute counts as visible.
            this.isVisible = !plugin.VisibilitySpecified || plugin.Visibility;

            this.launchUipCommand = new DelegateCommand(this.ExecuteLaunchUip, this.CanExecuteLaunchUip);

            // The icon comes from the localized resources. The same shared icon is used for every
            // plugin and does not come from the plugin itself.
            this.pluginIcon = this.LocalizedResources[Fdi.Ui.ResourceKey.PluginImage] as ImageSource;
            // This field is assigned last, after the command is built. Nothing in the constructor
            // reads it before this point.
            this._rendererState = rendererState;
        }

        /// <summary>
        /// Updates this instance with newly updated layout.
        /// </summary>
        /// <param name="updatedLayout">Updated Action layout.</param>
        internal override void Update(object updatedLayout)
        {
            // A layout update refreshes only visibility. Label, Help and Identifier stay as they
            // were at construction.
            var updatedPlugin = updatedLayout as PluginT;
            if (updatedPlugin == null)
            {
                this.Trace(TraceEventTypes.Error, "Layout update for action is of unexpected type {0}. ", updatedLayout.GetType());
                return;
            }

            this.IsVisible = !updatedPlugin.VisibilitySpecified || updatedPlugin.Visibility;
            base.Update(updatedLayout);
        }

        /// <summary>
        /// Gets the parent view model.
        /// </summary>
        public ILayoutViewModelBase ParentViewModel
        {
            get
            {
                return this.parentViewModel;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the plugin is enabled or disabled.
        /// </summary>
        public bool IsEnabled
        {
            // Enabled is the inverse of the DisableUi flag. The DisplayOptions setter raises
            // IsEnabled so bindings follow.
            get { return !this.displayOptions.HasFlag(DisplayOptions.DisableUi); }
        }

        /// <summary>
        /// Gets a value indicating whether the content should be visible or hidden.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return this.isVisible;
            }

            set
            {
                this.isVisible = value;
                this.OnPropertyChanged("IsVisible");
                this.OnPropertyChanged("Visibility");
            }
        }

        /// <summary>
        /// Gets the visibility of content.
        /// </summary>
        public Visibility Visibility
        {
            get
            {
                return this.isVisible ? Visibility.Visible : Visibility.Hidden;
            }
        }

        /// <summary>
        /// Gets or sets the plugin icon.
        /// </summary>
        public ImageSource PluginIcon
        {
            get
            {
                return this.pluginIcon;
            }

            set
            {
                if (this.pluginIcon != value)
                {
                    this.pluginIcon = value;
                    this.OnPropertyChanged("PluginIcon");
                }
            }
        }

        /// <summary>
        /// Gets or sets display options.
        /// </summary>
        public DisplayOptions DisplayOptions
        {
            get
            {
                return this.displayOptions;
            }

            set
            {
                this.OwnerThread.VerifyAccess();
                this.displayOptions = value;
                this.OnPropertyChanged("DisplayOptions");
                this.OnPropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// Gets the command to execute while UI Element linked to the action is selected.
        /// </summary>
        public ICommand LaunchUipCommand
        {
            get
            {
                return this.launchUipCommand;
            }
        }

        /// <summary>
        /// Checks if the command can be executed.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        /// <returns>Returns true if the command can be executed, false otherwise.</returns>
        private bool CanExecuteLaunchUip(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Launches the UIP.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        private void ExecuteLaunchUip(object parameter)
        {
            try
            {
                // A null or malformed Identifier throws here and is routed to the unhandled
                // exception event, not to the caller.
                var uipId = new Guid(this.uidPlugin.Identifier);

                // The plugin opens modally when the parent layout is modal. With no parent, it
                // opens non-modally.
                if (this.parentViewModel != null && this.parentViewModel.LayoutContext.IsModal)
                {
                    uipManager.BeginOpenDtmUiModal(uipId, this._rendererState.Context, this._rendererState.TraceLevel, this._rendererState.CurrentCountry, this._rendererState.CurrentCulture, (IAsyncResult asyncResult) => this.LaunchUipFinished(asyncResult, true), null);
                }
                else
                {
                    uipManager.BeginOpenDtmUi(uipId, this._rendererState.Context, this._rendererState.TraceLevel, this._rendererState.CurrentCountry, this._rendererState.CurrentCulture, (IAsyncResult asyncResult) => this.LaunchUipFinished(asyncResult, false), null);
                }
            }
            catch (Exception ex)
            {
                // Notify the application that something bad has occurred.
                this._rendererState.RaiseUnhandledExceptionEvent(this, new UnhandledExceptionEventArgs(ex, false));
            }
        }

        /// <summary>
        /// Ends launching user interface process. Invoked asynchronously when UIP launching completes.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult object.</param>
        /// <param name="isModal">True if window is modal false otherwise.</param>
        private void LaunchUipFinished(IAsyncResult asyncResult, bool isModal)
        {
            this._rendererState.Dispatcher.BeginInvoke((Action)(() =>
            {
                try
                {
                    // The End call must match the Begin variant chosen in ExecuteLaunchUip, so the
                    // flag is captured in each lambda.
                    if (isModal)
                    {
                        this.uipManager.EndOpenDtmUiModal(asyncResult);
                    }
                    else
                    {
                        this.uipManager.EndOpenDtmUi(asyncResult);
                    }
                }
                catch (Exception ex)
                {
                    // Notify the application that something bad has occurred.
                    this._rendererState.RaiseUnhandledExceptionEvent(this, new UnhandledExceptionEventArgs(ex, false));
                }
            }));
        }
    }
}
