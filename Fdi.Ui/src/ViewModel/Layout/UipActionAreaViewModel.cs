using System.Collections.Generic;
using Fdi.Ui.Presentation;

namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// The button row under a window or dialog.
    /// </summary>
    internal sealed class UipActionAreaViewModel : ViewModelBase, IUipActionAreaViewModel
    {
        internal UipActionAreaViewModel(IUidRendererState rendererState, IList<UipActionViewModel> actions)
            : base(rendererState)
        {
            Actions = actions;
        }

        public IList<UipActionViewModel> Actions { get; private set; }
    }
}
