using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View
{
    /// <summary>
    /// <para>
    /// <see cref="ViewsFactory"/> is the abstract factory class used
    /// to create the required Wpf visual elements, based  on the required 
    /// view model
    /// </para>
    /// <para>
    /// To override the standard views used by the UI it is 
    /// possible to create an <see cref="ViewsFactory"/> derived class that returns 
    /// user provided views 
    /// </para>
    /// Note that the current UID framework is always using one and only one factory.
    /// </summary>
    public abstract class ViewsFactory : IDisposable
    {
        public abstract void SetLocalizedResources(LocalizedResources localizedResources, CultureInfo currentCulture);

        public abstract FrameworkElement CreateRootMenuView(ViewModel.IRootMenuViewModel viewModel);

        public abstract FrameworkElement CreateRootMenuItemView(ViewModel.IMenuItemViewModel viewModel);

        public abstract FrameworkElement CreateUidLayoutView(ViewModel.IMenuLayoutViewModel viewModel);

        public abstract FrameworkElement CreateInLayoutMenuView(ViewModel.IInLayoutMenuViewModel viewModel);

        public abstract FrameworkElement CreateInLayoutMenuItemView(ViewModel.IMenuItemViewModel viewModel);

        public abstract FrameworkElement CreateUidPluginView(ViewModel.IPluginViewModel viewModel);

        public abstract FrameworkElement CreateUidImageView(IImageViewModel viewModel);

        public abstract FrameworkElement CreateUidTextView(ITextViewModel viewModel);

        public abstract ITabView CreateUidTabView(UidLayoutSettings layoutSettings);

        public abstract FrameworkElement CreateUidPageView(IPageViewModel viewModel);

        public abstract FrameworkElement CreateUidGroupView(IMenuLayoutViewModel viewModel);

        public abstract FrameworkElement CreateUidChartView(IChartViewModel viewModel);

        public abstract FrameworkElement CreateUidGraphView(IGraphViewModel viewModel);

        public abstract FrameworkElement CreateUidParameterView(IParameterViewModelBase viewModel);

        public abstract FrameworkElement CreateUidTableView(ITableViewModel viewModel);

        public abstract FrameworkElement CreateUidTableItemView(IViewModelBase viewModel);

        public abstract FrameworkElement CreateUidGridView(IGridViewModel viewModel);

        public abstract FrameworkElement CreateUidActionView(IActionViewModel viewModel);

        public abstract FrameworkElement CreateUidWindowButtonView(IWindowButtonViewModel viewModel);

        public abstract FrameworkElement CreateUidActionAreaView(IUipActionAreaViewModel viewModel);

        public abstract FrameworkElement CreatePendingActionView(IPendingActionViewModel viewModel);

        public abstract FrameworkElement CreateSingleLayoutItemWindowView(ISingleLayoutItemWindowViewModel viewModel);

        /// <summary>
        ///     Returns the default UID view factory.
        /// </summary>
        public static ViewsFactory GetDefaultViewFactory()
        {
            // The view assembly is looked up in the folder of this assembly, not in the working
            // folder of the process.
            string currentUiEngineAssemblyDir = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;
            // The file name is joined to a version string, so this path must be changed whenever
            // the view assembly is renamed for a new version.
            string viewAssemblyPath = Path.Combine(currentUiEngineAssemblyDir, "Fdi.Ui.View"+"2.1.11"+".dll");
            // If the file is missing, LoadFrom throws, and that exception passes to the caller
            // unwrapped.
            Assembly viewAssembly = Assembly.LoadFrom(viewAssemblyPath);
            // GetType returns null when the type name is not found. Activator.CreateInstance then
            // throws ArgumentNullException rather than returning null.
            Type defaultViewFactoryType = viewAssembly.GetType("Fdi.Ui.View.DefaultViewFactory");
            // The type must have a public parameterless constructor and derive from ViewsFactory,
            // or the cast throws.
            return (ViewsFactory)Activator.CreateInstance(defaultViewFactoryType);
        }

        /// <summary>
        /// Event raised when the ViewsFactory is disposed.
        /// </summary>
        internal event EventHandler Disposed;

        /// <summary>
        /// Disposes the ViewsFactory.
        /// </summary>
        public void Dispose()
        {
            // Finalization is suppressed before the cleanup runs. Calling Dispose twice calls
            // Dispose(true) again and raises Disposed again.
            GC.SuppressFinalize(this);
            this.Dispose(true);
            if (Disposed != null)
            {
                // Disposed is raised only after the derived cleanup in Dispose(true) has finished,
                // so handlers see a factory that is already released.
                Disposed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Releases the resources held by the factory.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
