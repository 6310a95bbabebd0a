using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Threading;
using uDTM.Common;
using uFdiDtm.Common;
using uFdiDtm.DeviceUI.Model;

namespace uFdiDtm.DeviceUI.ViewModel
{
    /// <summary>
    /// Base of a device UI's host view model. It keeps what the DTM hands the UI, owns the edit
    /// context manager and shows the progress overlay while an edit context is committed or reverted.
    /// </summary>
    public abstract class DeviceUiHostViewModelBase : ViewModelBase, IDisposable
    {
        #region Vars
        protected IUiDmsHandler _UiDmsHandler;
        protected PackageInfo _PackageInfo;
        protected Dispatcher _Dispatcher;
        protected List<EntryPoint> _RootMenuList;
        protected EditContextManager _EditContextManager;
        protected ILogger _Log;
        /// <summary>
        /// Folder of the installed packages, set by the derived host.
        /// </summary>
        protected string _PackagePath;
        private bool _IsShowProgressView;
        #endregion

        protected DeviceUiHostViewModelBase(IUiDmsHandler uiDmsHandler, PackageInfo packageInfo, Dispatcher dispatcher, List<EntryPoint> rootMenuList, ILogger log)
        {
            _UiDmsHandler = uiDmsHandler;
            _PackageInfo = packageInfo;
            _Dispatcher = dispatcher;
            _RootMenuList = rootMenuList;
            _Log = log;
            _EditContextManager = new EditContextManager();
        }

        public EditContextManager EditContextManager
        {
            get { return _EditContextManager; }
        }

        /// <summary>
        /// The culture the device UI shows values in, set by Initialize.
        /// </summary>
        public CultureInfo Culture { get; private set; }

        /// <summary>
        /// Shows the progress overlay. Set from any thread.
        /// </summary>
        public bool IsShowProgressView
        {
            get { return _IsShowProgressView; }
            set
            {
                _IsShowProgressView = value;
                OnPropertyChanged("IsShowProgressView");
            }
        }

        /// <summary>
        /// languageId is the frame's LCID.
        /// </summary>
        public void Initialize(int languageId)
        {
            Culture = CultureInfo.GetCultureInfo(languageId);
        }

        public virtual MessageBoxResult ShowMessageBox(string title, string messageBoxText, MessageBoxImage icon, MessageBoxButton buttons)
        {
            return MessageBox.Show(messageBoxText, title, buttons, icon);
        }

        public void Dispose()
        {
            OnDispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void OnDispose(bool isDisposable)
        {
            if (isDisposable)
            {
                _EditContextManager = null;
                _RootMenuList = null;
                _PackageInfo = null;
                _UiDmsHandler = null;
            }
        }
    }
}
