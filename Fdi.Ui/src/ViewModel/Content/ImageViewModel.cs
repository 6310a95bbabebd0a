namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Threading;

    using Fdi.Ui.Common;
    using uFdiDtm.DataContracts.ActionManagement;
    using Fdi.Ui.Presentation;
    using Fdi.Ui.View;
    using Fdi.Ui.ViewModel.Layout;

    using uFDI.Infrastructure;
    using uFDI.Infrastructure.Datatypes;
    using uFDI.Infrastructure.DeviceAccess;
    using uFDI.Infrastructure.Dtm.Ui;
    using uFDI.Infrastructure.Frame;

    using Fdi.Ui.Common.Utilities;

    /// <summary>
    /// Contains the view model for image layout.
    /// </summary>
    internal sealed class ImageViewModel : ViewModelBase, IImageViewModel
    {
        #region Fields

        /// <summary>
        /// The uid image.
        /// </summary>
        private ImageT uidImage;

        /// <summary>
        /// The parent layout view model.
        /// </summary>
        private readonly LayoutViewModelBase parentLayoutViewModel;

        /// <summary>
        /// The layout context.
        /// </summary>
        private readonly UidLayoutContext layoutContext;

        /// <summary>
        /// Indicates whether content is visible.
        /// </summary>
        private bool isVisible;

        /// <summary>
        /// Image.
        /// </summary>
        private ImageSource imageSource;

        /// <summary>
        /// Image.
        /// </summary>
        private ImageSource animatedImageSource;

        /// <summary>
        /// Client handle.
        /// </summary>
        private uint? clientHandle;

        /// <summary>
        /// Data Item.
        /// </summary>
        private DataItem dataItem;

        /// <summary>
        /// True to data update handler registered, false to not.
        /// </summary>
        private bool dataUpdateHandlerRegistered;

        /// <summary>
        /// Indicates whether the current instance is disposed or not.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// cached display options.
        /// </summary>
        private DisplayOptions displayOptions;

        /// <summary>
        ///  The execute link command.
        /// </summary>
        private readonly ICommand _executeLinkCommand;

        /// <summary>
        /// The device context.
        /// </summary>
        private readonly DeviceContext deviceContext;

        /// <summary>
        /// The rendererState.
        /// </summary>
        private readonly IUidRendererState _rendererState;

        /// <summary>
        /// The gdi bitmap.
        /// </summary>
        private Bitmap _bitmap;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageViewModel"/> class.
        /// </summary>
        /// <param name="rendererState">Renderer object to manage UI access.</param>
        /// <param name="deviceContext">Device context.</param>
        /// <param name="parentLayoutViewModel">The parent layout view model.</param>
        /// <param name="layoutContext">The layout context.</param>
        /// <param name="image">Uid image.</param>
        internal ImageViewModel(IUidRendererState rendererState, DeviceContext deviceContext, LayoutViewModelBase parentLayoutViewModel, UidLayoutContext layoutContext, ImageT image)
            : base(rendererState)
        {
            // The renderer state is kept as a field so that callbacks arriving off the UI thread
            // (frame changes, read and launch completions) can marshal back through its
            // dispatcher.
            this._rendererState = rendererState;
            this.deviceContext = deviceContext;
            this.parentLayoutViewModel = parentLayoutViewModel;
            this.layoutContext = layoutContext;
            // This subscription is removed in Dispose. It keeps ImageLinkType in step with the
            // parent's Access, which GetImageLinkType consults for actions in operator context.
            this.parentLayoutViewModel.PropertyChanged += this.OnParentPropertyChanged;
            this._executeLinkCommand = new DelegateCommand(this.ExecuteLink, this.CanExecuteLink);
            // Update runs last because it needs every field above. On this first pass uidImage is
            // still null, so a data item subscription is always created.
            this.Update(image);
        }

        #region Properties

        /// <summary>
        /// Gets the image.
        /// </summary>
        public ImageT UidImage
        {
            get
            {
                return this.uidImage;
            }
        }

        /// <summary>
        /// Gets the parent view model.
        /// </summary>
        public ILayoutViewModelBase ParentViewModel
        {
            get
            {
                return this.parentLayoutViewModel;
            }
        }

        /// <summary>
        /// Gets the layout context of the parent layout.
        /// </summary>
        public UidLayoutContext LayoutContext
        {
            get
            {
                return this.layoutContext;
            }
        }

        /// <summary>
        /// Gets the type of image link configured.
        /// </summary>
        public ImageLinkType ImageLinkType
        {
            get
            {
                // With DisableUi set, every link reads as None, so the view shows a plain image.
                // ExecuteLink then does nothing, because it switches on this value.
                if (this.uidImage.Link == null || this.uidImage.Link.Item == null || this.DisplayOptions.HasFlag(DisplayOptions.DisableUi))
                {
                    return ImageLinkType.None;
                }

                return this.GetImageLinkType(this.uidImage.Link.Item);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the image is rendered in line along with its preceding or subsequent content.
        /// </summary>
        public bool IsInline
        {
            get
            {
                return this.uidImage.Inline;
            }
        }

        /// <summary>
        /// Gets image alignment.
        /// </summary>
        public HorizontalAlignment ImageAlignment
        {
            get
            {
                // AlignLeft wins when both flags are set. With neither flag set, the image is
                // centred.
                if (this.uidImage.AlignLeft)
                {
                    return HorizontalAlignment.Left;
                }
                else if (this.uidImage.AlignRight)
                {
                    return HorizontalAlignment.Right;
                }
                else
                {
                    return HorizontalAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Gets the command to execute while UI Element linked to the action is selected.
        /// </summary>
        public ICommand ExecuteLinkCommand
        {
            get
            {
                return this._executeLinkCommand;
            }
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
                // Hidden, rather than Collapsed, keeps the image's layout space reserved.
                return this.isVisible ? Visibility.Visible : Visibility.Hidden;
            }
        }

        /// <summary>
        /// Gets the image.
        /// </summary>
        public ImageSource ImageSource
        {
            get
            {
                return this.imageSource;
            }

            private set
            {
                this.imageSource = value;
                this.OnPropertyChanged("ImageSource");
            }
        }

        /// <summary>
        /// Gets the image.
        /// </summary>
        public ImageSource AnimatedImageSource
        {
            get
            {
                return this.animatedImageSource;
            }

            private set
            {
                this.animatedImageSource = value;
                this.OnPropertyChanged("AnimatedImageSource");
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
                // The setter must run on the owner thread. ImageLinkType depends on this value, so
                // it is re-notified too.
                this.OwnerThread.VerifyAccess();
                this.displayOptions = value;
                this.OnPropertyChanged("ImageLinkType");
                this.OnPropertyChanged("DisplayOptions");
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Disposes of this instance.
        /// </summary>
        /// <param name="disposing">True for disposing, false for finalizing.</param>
        protected override void Dispose(bool disposing)
        {
            // A second Dispose call returns before reaching base.Dispose, so the base is disposed
            // only once.
            if (this.disposed)
            {
                return;
            }

            try
            {
                if (disposing)
                {
                    // Release managed resources here
                    this.parentLayoutViewModel.PropertyChanged -= this.OnParentPropertyChanged;
                    // The early return skips setting disposed = true, though the finally block
                    // still runs base.Dispose. Without a handle there is no data item to release.
                    if (!this.clientHandle.HasValue)
                    {
                        return;
                    }

                    if (this.dataUpdateHandlerRegistered)
                    {
                        // unsubscribe existing data if any.
                        this.dataItem.DataUpdated -= this.OnDataUpdated;
                        this.dataUpdateHandlerRegistered = false;
                    }

                    // This releases the store subscription and also clears the bitmap and both
                    // image sources.
                    this.RemoveDataItemForImage(this.uidImage, this.clientHandle);
                }

                // Callbacks that are still pending, such as DataItemAdded and OnDataUpdated, check
                // this flag and become no-ops.
                this.disposed = true;
                this.clientHandle = null;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Remove subscription for data for text.
        /// </summary>
        /// <param name="image">Image whose data is to be removed from this instance.</param>
        /// <param name="clientHandle">Client handle.</param>
        private void RemoveDataItemForImage(ImageT image, uint? clientHandle)
        {
            // The device context reference is held until the asynchronous removal reports back.
            // The callback below releases it whatever the outcome.
            this.deviceContext.AddReference();

            this.deviceContext.DataItemStore.RemoveDataItem(clientHandle.Value, statusCode =>
            {
                this.deviceContext.ReleaseReference();
                if (!statusCode.IsGood())
                {
                    this.Trace(TraceEventTypes.Error, "Failed to remove data item for image {0}. Exception: {1}", image.NodePath, statusCode);
                }
            });

            // Animation has to stop before the bitmap reference is dropped. Otherwise the animator
            // keeps raising OnFrameChanged for a bitmap this instance no longer owns.
            if (this._bitmap != null && this._bitmap.RawFormat.Equals(ImageFormat.Gif))
            {
                StopAnimate();
            }

            this.ImageSource = null;
            this.AnimatedImageSource = null;
            this._bitmap = null;
            this.dataItem = null;
        }

        /// <summary>
        /// Updates this instance with newly updated layout.
        /// </summary>
        /// <param name="updatedLayout">Updated Image layout.</param>
        internal override void Update(object updatedLayout)
        {
            if (this.disposed)
            {
                return;
            }

            var image = updatedLayout as ImageT;
            if (image == null)
            {
                // A null updatedLayout would throw here on GetType rather than being traced.
                this.Trace(TraceEventTypes.Error, "Layout update for image is of unexpected type {0}. ", updatedLayout.GetType());
                return;
            }

            this.UpdateImage(image);
            base.Update(updatedLayout);
        }

        /// <summary>
        /// Updates this instance with newly updated image.
        /// </summary>
        /// <param name="updatedImage">Updated Image.</param>
        private void UpdateImage(ImageT updatedImage)
        {
            ImageT oldImage = this.uidImage;

            this.uidImage = updatedImage;
            // The subscription is rebuilt only when the node path changes. A layout update with
            // the same path keeps the existing data item and the current image.
            if (oldImage == null || oldImage.NodePath != updatedImage.NodePath)
            {
                this.ChangeImageSubscription(oldImage, updatedImage);
            }

            // An image with no Visibility attribute counts as visible.
            this.IsVisible = !updatedImage.VisibilitySpecified || updatedImage.Visibility;

            this.OnPropertyChanged("UidImage");
            this.OnPropertyChanged("ImageLinkType");
            this.OnPropertyChanged("IsInline");
            this.OnPropertyChanged("ImageAlignment");
        }

        /// <summary>
        /// Changes image subscription for the Image layout.
        /// </summary>
        /// <param name="oldImage">UID object for image layout before update. Null if called on first pass update.</param>
        /// <param name="updatedImage">Updated UID object for image layout.</param>
        private void ChangeImageSubscription(ImageT oldImage, ImageT updatedImage)
        {
            // The handler comes off first so that no update for the old node lands after the swap.
            if (this.dataUpdateHandlerRegistered)
            {
                // unsubscribe existing data if any for old image.
                this.dataItem.DataUpdated -= this.OnDataUpdated;
                this.dataUpdateHandlerRegistered = false;
            }

            if (oldImage != null)
            {
                // When both images share the same node path, the existing client handle and data
                // item stay in use. Only the handler was detached above, and it is not re-attached
                // here.
                if (oldImage.NodePath == updatedImage.NodePath)
                {
                    return;
                }

                this.RemoveDataItemForImage(oldImage, this.clientHandle);
            }

            // The new handle replaces the old one right away. DataItemAdded runs later, and it may
            // run after further updates.
            this.clientHandle = this.deviceContext.DataItemStore.AddDataItem(updatedImage.NodePath, (StatusCode statusCode) => this.DataItemAdded(statusCode, updatedImage));
        }

        /// <summary>
        /// Invoked asynchronously on adding the data item.
        /// </summary>
        /// <param name="statusCode">Status code.</param>
        /// <param name="addedImage">Image added.</param>
        private void DataItemAdded(StatusCode statusCode, ImageT addedImage)
        {
            if (this.disposed)
            {
                return;
            }

            // This drops a late completion for a node path that a newer update has already
            // replaced. Without the check, the stale item would be subscribed.
            if (this.uidImage.NodePath != addedImage.NodePath)
            {
                return;
            }

            // A bad status is only traced. The store is still queried, and the handler attaches if
            // an item exists.
            if (!statusCode.IsGood())
            {
                this.Trace(TraceEventTypes.Error, "Failed to add data item for image {0}. Reason: {1}", addedImage.NodePath, statusCode);
            }

            this.dataItem = this.deviceContext.DataItemStore[this.uidImage.NodePath];
            if (this.dataItem == null)
            {
                return;
            }

            this.dataItem.DataUpdated += this.OnDataUpdated;
            this.dataUpdateHandlerRegistered = true;
        }

        /// <summary>
        /// Invoked on updating the data.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="dataUpdateEventArgs">Data update arguments.</param>
        private void OnDataUpdated(object sender, DataUpdateEventArgs dataUpdateEventArgs)
        {
            if (this.disposed)
            {
                return;
            }

            if (dataUpdateEventArgs.Value == null)
            {
                // An empty initial value is expected before the first read, so it is not logged.
                if (dataUpdateEventArgs.StatusCode != StatusCode.Uncertain_InitialValue)
                {
                    this.Trace(TraceEventTypes.Warning, "null value received for image with status:{0}.", dataUpdateEventArgs.StatusCode);
                }

                return;
            }

            if (dataUpdateEventArgs.Value.DataType != DataType.Binary)
            {
                this.Trace(TraceEventTypes.Warning, "Invalid value received for Image. Expected: {0}, Actual:{1}.", DataType.Binary, dataUpdateEventArgs.Value.DataType);
                return;
            }

            // The previous GIF stops animating before a new value replaces the bitmap.
            if (this._bitmap != null && this._bitmap.RawFormat.Equals(ImageFormat.Gif))
            {
                StopAnimate();
            }

            var value = dataUpdateEventArgs.Value.Value as byte[];
            // Null or empty bytes clear the image instead of throwing inside Bitmap.
            if (value == null || value.Length == 0)
            {
                this.ImageSource = null;
                this.AnimatedImageSource = null;
                this._bitmap?.Dispose();
                this._bitmap = null;

                return;
            }

            try
            {
                // The stream stays undisposed because GDI+ needs the source stream to remain open
                // for the life of the Bitmap. Animated GIFs read frames from it later. The previous
                // bitmap is released once the new one is in place.
                var ms = new MemoryStream(value);
                var previousBitmap = this._bitmap;
                this._bitmap = new Bitmap(ms);
                previousBitmap?.Dispose();

                // Two separate sources are created. ImageSource keeps the first frame, while
                // AnimatedImageSource is replaced on every frame change.
                this.ImageSource = CreateBitmapSourceFromBitmap(this._bitmap);
                this.AnimatedImageSource = CreateBitmapSourceFromBitmap(this._bitmap);

                if (this._bitmap.RawFormat.Equals(ImageFormat.Gif))
                {
                    StartAnimate();
                }
            }
            catch (Exception)
            {
                this.ImageSource = null;
                this.AnimatedImageSource = null;
            }
        }

        /// <summary>
        /// Invoked on GDI animation update from GDI utility
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Argument</param>
        private void OnFrameChanged(object sender, EventArgs e)
        {
            // ImageAnimator raises frame changes on its own thread, so the work is marshalled to
            // the UI dispatcher. The null check covers a bitmap cleared while the call was queued.
            _rendererState.Dispatcher.BeginInvoke((Action)(() =>
            {
                if (this._bitmap == null)
                {
                    return;
                }

                this.FrameUpdatedCallback();
            }));
        }

        /// <summary>
        /// Create BitmapSource from System.Drawing.Bitmap.
        /// </summary>
        /// <param name="bitmap">GDI bitmap</param>
        /// <returns>Bitmap source</returns>
        private static BitmapSource CreateBitmapSourceFromBitmap(Bitmap bitmap)
        {
            var handle = IntPtr.Zero;
            try
            {
                // GetHbitmap creates an unmanaged GDI handle on every call. The finally block
                // deletes it, since WPF copies the pixels and otherwise each animation frame would
                // leak a handle.
                handle = bitmap.GetHbitmap();

                return Imaging.CreateBitmapSourceFromHBitmap(
                    handle,
                    IntPtr.Zero,
                    Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                if (handle != IntPtr.Zero)
                {
                    DeleteObject(handle);
                }
            }
        }

        /// <summary>
        /// Import the DeleteObject function from gdi32.dll
        /// </summary>
        /// <param name="hObject">Handle to gdi object</param>
        /// <returns>Success(true) or not(false)</returns>
        [System.Runtime.InteropServices.DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Invoke animated image creation on UI thread asynchronously
        /// </summary>
        private void FrameUpdatedCallback()
        {
            // Force the animating image to update.
            ImageAnimator.UpdateFrames();

            // Get the next frame ready for rendering on the UI thread.
            if (this.AnimatedImageSource != null)
            {
                // The outgoing frame is frozen so it can be shared across threads before it is
                // replaced.
                this.AnimatedImageSource.Freeze();
            }

            try
            {
                // The GDI bitmap's active frame has just been advanced by UpdateFrames, so the
                // copy taken here shows the current frame.
                this.AnimatedImageSource = CreateBitmapSourceFromBitmap(this._bitmap);
            }
            catch (Exception)
            {
                // If conversion fails, animation stops so the failure does not repeat on every
                // frame.
                StopAnimate();
                this.AnimatedImageSource = null;
            }
        }

        /// <summary>
        /// Start animation for GDI bitmap (.gif)
        /// </summary>
        private void StartAnimate()
        {
            // Only the first frame dimension is checked. Single-frame GIFs are never registered
            // with ImageAnimator, so StopAnimate applies the same test to stay symmetric.
            var frameDimension = new FrameDimension(this._bitmap.FrameDimensionsList[0]);
            if (this._bitmap.GetFrameCount(frameDimension) > 1)
            {
                ImageAnimator.Animate(this._bitmap, this.OnFrameChanged);
            }
        }

        /// <summary>
        /// Stop anination for GDI bitmap (.gif)
        /// </summary>
        private void StopAnimate()
        {
            var frameDimension = new FrameDimension(this._bitmap.FrameDimensionsList[0]);

            if (this._bitmap.GetFrameCount(frameDimension) > 1)
            {
                ImageAnimator.StopAnimate(this._bitmap, this.OnFrameChanged);
            }
        }

        /// <summary>
        /// Called when a property on a layout view model changes.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The argument containing information about the property that changed on the layout view model.</param>
        private void OnParentPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Only a change in Access affects link type through the parent.
            if (args.PropertyName != "Access")
            {
                return;
            }

            this.OnPropertyChanged("ImageLinkType");
        }

        /// <summary>
        /// Checks if the command can be executed.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        /// <returns>Returns true if the command can be executed, false otherwise.</returns>
        private bool CanExecuteLink(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Opens a menu, launches an action, or launches a UIP based on the link type.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        private void ExecuteLink(object parameter)
        {
            if (this.uidImage.Link == null || this.uidImage.Link.Item == null)
            {
                return;
            }

            // ImageLinkType is re-evaluated at click time, so access, specialist and DisableUi
            // rules apply even if the view's binding is stale.
            switch (this.ImageLinkType)
            {
                case ImageLinkType.Window:
                case ImageLinkType.Dialog:
                    var menuReference = this.uidImage.Link.Item as MenuReferenceT;
                    if (menuReference is not null)
                    {
                        // When the parent is not itself a menu layout, the menu opens relative to
                        // the grandparent.
                        var parentMenuLayout = this.parentLayoutViewModel as MenuLayoutViewModelBase ?? this.parentLayoutViewModel.Parent;
                        _rendererState.OpenDetailsWindow(this.deviceContext, parentMenuLayout, menuReference, this.ImageLinkType == ImageLinkType.Dialog);
                    }
                    break;
                case ImageLinkType.Action:
                    this.ExecuteAction();
                    break;
                case ImageLinkType.Plugin:
                    this.LaunchUip();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Executes the action.
        /// </summary>
        private void ExecuteAction()
        {
            if (this.uidImage.Link != null)
            {
                var action = this.uidImage.Link.Item as ActionT;
                if (action is not null)
                {
                    // Read method-label from UID only if required
                    if (string.IsNullOrEmpty(this.Label))
                    {
                        this.ReadMethodLabel(action.Name);
                        return;
                    }

                    var wasUiEnabled = this._rendererState.IsUiEnabled;
                    // The UI stays disabled while the action runs. The previous state, not just
                    // true, is restored when it completes.
                    this._rendererState.IsUiEnabled = false;
                    this.deviceContext.ExecuteAction(this.Label, action.Help, new[] { action }, ActionType.UserAction, (bool invocationSucceeded) =>
                    {
                        this._rendererState.IsUiEnabled = wasUiEnabled;
                        return null;
                    });
                }
            }
        }

        /// <summary>
        /// Reads method label for the nodepath.
        /// </summary>
        /// <param name="nodePath">Absolute node path for the action method</param>
        private void ReadMethodLabel(string nodePath)
        {
            try
            {
                // Read the method label.
                var readSpecifiers = new uDTMList<ReadSpecifier> { new ReadSpecifier(new NodeSpecifier(nodePath, true), AttributeType.Value) };
                this.deviceContext.EditContext.DeviceModel.BeginRead(readSpecifiers, false, 0, (IAsyncResult result) => this.OnReadComplete(result), null);
            }
            catch (Exception ex)
            {
                this.Trace(TraceEventTypes.Error, "Failed to read method label for nodepath: '" + nodePath + "'.Exception:" + ex);
            }
        }

        /// <summary>
        /// Called upon read completion.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult object.</param>
        private void OnReadComplete(IAsyncResult asyncResult)
        {
            this._rendererState.Dispatcher.BeginInvoke((Action)(() => this.OnReadCompleteOnOwnerThread(asyncResult)));
        }

        /// <summary>
        /// Invokes on read method label completion.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult object.</param>
        private void OnReadCompleteOnOwnerThread(IAsyncResult asyncResult)
        {
            uDTMList<ReadResult> readResults = null;
            try
            {
                readResults = this.deviceContext.EditContext.DeviceModel.EndRead(asyncResult);
            }
            catch (Exception ex)
            {
                this.Trace(TraceEventTypes.Error, "Failed to read method label''. Exception:" + ex);
            }
            finally
            {
                // The action runs even if the read failed, using whatever Label holds, which may
                // be null.
                if (readResults != null && readResults.Count > 0)
                {
                    this.Label = readResults[0].Value?.Value?.ToString();
                }

                // A layout update may have removed the link between read start and completion; then
                // no action runs.
                var action = this.uidImage.Link?.Item as ActionT;
                if (action is not null)
                {
                    var wasUiEnabled = this._rendererState.IsUiEnabled;
                    this._rendererState.IsUiEnabled = false;
                    this.deviceContext.ExecuteAction(this.Label, action.Help, new[] { action }, ActionType.UserAction, (bool invocationSucceeded) =>
                    {
                        this._rendererState.IsUiEnabled = wasUiEnabled;
                        return null;
                    });
                }
            }
        }

        /// <summary>
        /// Starts launching user interface process (UIP)
        /// </summary>
        private void LaunchUip()
        {
            // If we have a LINK, then check if it's DRO
            if (this.uidImage.Link != null)
            {
                var plugin = this.uidImage.Link.Item as PluginT;
                if (plugin is null)
                {
                    // Not a DRO
                    return;
                }

                // If there is no UIP ID, then we are done.
                if (string.IsNullOrEmpty(plugin.Identifier))
                {
                    return;
                }

                try
                {
                    // A malformed identifier throws FormatException here, and it is reported
                    // through the application's unhandled exception event.
                    var uipId = new Guid(plugin.Identifier);
                    _rendererState.DeviceInstanceUiManager.UipManager.BeginOpenDtmUi(uipId, this._rendererState.Context, this._rendererState.TraceLevel, this._rendererState.CurrentCountry, this._rendererState.CurrentCulture, this.LaunchUipFinished, null);
                }
                catch (Exception ex)
                {
                    // Notify the application that something bad has occurred.
                    this._rendererState.RaiseUnhandledExceptionEvent(this, new UnhandledExceptionEventArgs(ex, false));
                }
            }
        }

        /// <summary>
        /// Ends launching of user interface process (UIP). Invoked asynchronously when UIP launching completes
        /// </summary>
        /// <param name="asyncResult">Async result</param>
        private void LaunchUipFinished(IAsyncResult asyncResult)
        {
            // End is called on the dispatcher so its exceptions surface on the UI thread through
            // the same event.
            this._rendererState.Dispatcher.BeginInvoke((Action)(() =>
            {
                try
                {
                    this._rendererState.DeviceInstanceUiManager.UipManager.EndOpenDtmUi(asyncResult);
                }
                catch (Exception ex)
                {
                    // Notify the application that something bad has occurred.
                    this._rendererState.RaiseUnhandledExceptionEvent(this, new UnhandledExceptionEventArgs(ex, false));
                }
            }));
        }

        /// <summary>
        /// Gets the type of the link for the item.
        /// </summary>
        /// <param name="item">The image object.</param>
        /// <returns>Type of link.</returns>
        private ImageLinkType GetImageLinkType(object item)
        {
            var action = item as ActionT;
            if (action is not null)
            {
                // In operator context, actions are hidden when either the parent layout or the
                // action itself is restricted to operator access.
                if (this._rendererState.Context == Context.Operator)
                {
                    var parentViewModel = parentLayoutViewModel;
                    if ((parentViewModel != null && parentViewModel.Access == AccessT.Operator)
                        || (action.AccessSpecified && action.Access == AccessT.Operator))
                    {
                        return ImageLinkType.None;
                    }
                }

                // Specialist-class actions are offered only when the renderer is in specialist
                // mode.
                if (action.ClassSpecified && action.Class == ActionClassT.SPECIALIST && !this._rendererState.Specialist)
                {
                    return ImageLinkType.None;
                }

                return ImageLinkType.Action;
            }
            else if (item is PluginT)
            {
                return ImageLinkType.Plugin;
            }
            else
            {
                var menuReference = item as MenuReferenceT;

                if (menuReference == null)
                {
                    return ImageLinkType.None;
                }

                // If style attribute is not provide then the menu should be shown as dialog
                // read specification for more information
                if (!menuReference.StyleSpecified || menuReference.Style == MenuStyleT.Dialog || menuReference.Style == MenuStyleT.EditDisplay || menuReference.Style == MenuStyleT.list)
                {
                    return ImageLinkType.Dialog;
                }

                // Inside a modal layout, a window-style menu is forced to open as a dialog.
                if (this.layoutContext.IsModal)
                {
                    return ImageLinkType.Dialog;
                }

                return ImageLinkType.Window;
            }
        }
        #endregion
    }
}
