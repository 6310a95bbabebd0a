using System;
using System.Windows.Input;
using Fdi.Ui.Common;
using Fdi.Ui.Presentation;

namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// A button of an action area: its label and the command it runs.
    /// </summary>
    internal sealed class UipActionViewModel : ViewModelBase
    {
        internal UipActionViewModel(IUidRendererState rendererState, string label, Action execute)
            : base(rendererState)
        {
            Label = label;
            Command = new DelegateCommand(parameter => execute(), parameter => true);
        }

        public ICommand Command { get; private set; }
    }
}
