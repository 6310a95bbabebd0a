using System.Windows;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// Base of the view models of layouts: where the layout is shown, its access restriction and the
    /// menu layout it belongs to.
    /// </summary>
    public abstract class LayoutViewModelBase : ViewModelBase, ILayoutViewModelBase
    {
        private AccessT _access;

        internal LayoutViewModelBase(Presentation.IUidRendererState rendererState, UidLayoutContext layoutContext, MenuLayoutViewModelBase parent)
            : base(rendererState)
        {
            LayoutContext = layoutContext;
            Parent = parent;
        }

        public UidLayoutContext LayoutContext { get; private set; }

        /// <summary>
        /// The menu layout that menus linked from this layout open relative to.
        /// </summary>
        public MenuLayoutViewModelBase Parent { get; private set; }

        public AccessT Access
        {
            get { return _access; }
            set
            {
                _access = value;
                OnPropertyChanged("Access");
            }
        }

        /// <summary>
        /// True when the visibility attribute of its UID layout hides it; a missing attribute shows it.
        /// </summary>
        internal bool IsHidden { get; set; }

        public Visibility Visibility
        {
            get { return IsHidden ? Visibility.Collapsed : Visibility.Visible; }
        }
    }
}
