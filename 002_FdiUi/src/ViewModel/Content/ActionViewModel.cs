namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.Windows;
    using System.Windows.Threading;

    using Fdi.Ui.Presentation;
    using Fdi.Ui.ViewModel.Layout;
    using Fdi.Ui.ViewModel.PendingAction;
    using uFDI.Infrastructure.Dtm.Ui;
    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// An action (EDD method) button. Execute runs the action through the device context with the UI
    /// disabled; while it runs, the host's requests (IDeviceInstanceUiManager.ActionRequest) appear as
    /// a pending action in a window, and its answers go back to the host.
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
        /// The request of the running action that waits for an answer; null when there is none.
        /// </summary>
        public IPendingActionViewModel PendingAction { get; private set; }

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
            var uiManager = _rendererState.DeviceInstanceUiManager;
            _rendererState.IsUiEnabled = false;
            if (uiManager != null)
            {
                uiManager.ActionRequest += OnActionRequest;
            }
            _deviceContext.ExecuteAction(Label, Help, new[] { _action }, ActionType.UserAction, invocationSucceeded =>
            {
                if (uiManager != null)
                {
                    uiManager.ActionRequest -= OnActionRequest;
                }
                _rendererState.IsUiEnabled = wasUiEnabled;
                return null;
            });
        }

        private void OnActionRequest(object sender, BuiltinArgs args)
        {
            OwnerThread.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
            {
                var pendingAction = new PendingActionViewModel(_rendererState, Label, Help, args.Request, response => _rendererState.DeviceInstanceUiManager.SendActionResponse(args, response));
                pendingAction.Closed += (s, e) =>
                {
                    PendingAction = null;
                    OnPropertyChanged("PendingAction");
                };
                PendingAction = pendingAction;
                OnPropertyChanged("PendingAction");
                var parent = _parent as IMenuLayoutViewModel;
                if (parent != null && parent.ViewsFactory != null)
                {
                    PendingActionWindow.Show(parent.ViewsFactory, pendingAction);
                }
            }));
        }
    }
}
