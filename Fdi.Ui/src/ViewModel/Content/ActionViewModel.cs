namespace Fdi.Ui.ViewModel.Content
{
    using System.Windows;

    using Fdi.Ui.Presentation;
    using Fdi.Ui.ViewModel.Layout;
    using uFDI.Infrastructure.Dtm.Ui;
    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// An action (EDD method) button. Execute runs the action through the device context with the UI
    /// disabled; the renderer answers the host's requests while it runs.
    /// </summary>
    internal sealed class ActionViewModel : ViewModelBase, IActionViewModel
    {
        private readonly IUidRendererState _rendererState;
        private readonly DeviceContext _deviceContext;
        private readonly LayoutViewModelBase _parent;
        private readonly ActionT _action;

        internal ActionViewModel(IUidRendererState rendererState, DeviceContext deviceContext, LayoutViewModelBase parent, ActionT action)
            : base(rendererState)
        {
            _rendererState = rendererState;
            _deviceContext = deviceContext;
            _parent = parent;
            _action = action;
            Label = action.Label;
            Help = action.Help;
        }

        public ILayoutViewModelBase ParentViewModel
        {
            get { return _parent; }
        }

        /// <summary>
        /// Hidden by its visibility attribute, in operator context when the action or its layout is
        /// restricted to operators, and when it is a specialist action outside specialist mode.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                if (_action.VisibilitySpecified && !_action.Visibility)
                {
                    return false;
                }
                if (_rendererState.Context == Context.Operator
                    && ((_parent != null && _parent.Access == AccessT.Operator) || (_action.AccessSpecified && _action.Access == AccessT.Operator)))
                {
                    return false;
                }
                return !(_action.ClassSpecified && _action.Class == ActionClassT.SPECIALIST && !_rendererState.Specialist);
            }
        }

        public Visibility Visibility
        {
            get { return IsVisible ? Visibility.Visible : Visibility.Collapsed; }
        }

        public void Execute()
        {
            var wasUiEnabled = _rendererState.IsUiEnabled;
            _rendererState.IsUiEnabled = false;
            _deviceContext.ExecuteAction(Label, Help, new[] { _action }, ActionType.UserAction, invocationSucceeded =>
            {
                _rendererState.IsUiEnabled = wasUiEnabled;
                return null;
            });
        }
    }
}
