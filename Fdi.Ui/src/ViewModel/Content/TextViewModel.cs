namespace Fdi.Ui.ViewModel.Content
{
    using System.Windows;

    using Fdi.Ui.Presentation;
    using Fdi.Ui.View;
    using Fdi.Ui.ViewModel.Layout;
    using uFDI.Infrastructure;
    using uFDI.Infrastructure.DeviceAccess;
    using uFDI.Infrastructure.Frame;

    /// <summary>
    /// Contains the view model for text Layout.
    /// </summary>
    internal sealed class TextViewModel : ViewModelBase, ITextViewModel
    {
        #region Fields
        /// <summary>
        /// The parent view model.
        /// </summary>
        private readonly LayoutViewModelBase parentViewModel;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TextViewModel"/> class.
        /// </summary>
        /// <param name="uidText">Uid text.</param>
        /// <param name="rendererState">Renderer object to manage UI access.</param>
        /// <param name="parentViewModel">viewModel corresponding to the parent content</param>
        internal TextViewModel(string uidText, IUidRendererState rendererState, LayoutViewModelBase parentViewModel)
            : base(rendererState)
        {
            // Plain text has no data subscription. It is shown through the base Label and never
            // updates.
            this.Label = uidText;
            this.parentViewModel = parentViewModel;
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

        #region public methods.

        /// <summary>
        /// Gets a value indicating whether the content should be visible or hidden.
        /// </summary>
        public bool IsVisible
        {
            // Text content is always visible, because it has no visibility attribute to evaluate.
            get { return true; }
        }

        /// <summary>
        /// Gets the visibility of content.
        /// </summary>
        public Visibility Visibility
        {
            get { return Visibility.Visible; }
        }
        #endregion
    }
}
