/*
 * Chooses a tooltip DataTemplate by the interface that the content implements. The templates come
 * from a resource dictionary loaded once from the assembly's Generic.xaml. CustomToolTip installs
 * an instance of this selector as its default ContentTemplateSelector.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Fdi.Ui.View.Controls
{
    internal class ToolTipContentTemplateSelector : DataTemplateSelector
    {
        #region Constructor - Private

        static ToolTipContentTemplateSelector()
        {
            _resourceDictionary = new ResourceDictionary();

            _resourceDictionary.Source = new Uri("/Fdi.Ui.View2.1.11;component/Generic.xaml", UriKind.RelativeOrAbsolute);

        }

        #endregion Constructor

        #region Private members.

        /// <summary>
        /// Shared by every instance of the selector and loaded by the static constructor before
        /// first use.
        /// </summary>
        private static readonly ResourceDictionary _resourceDictionary;

        #endregion Private members.

        /// <summary>
        /// Tested in order, so content that implements several of these interfaces gets the first
        /// matching template. Anything else, including null, gets DefaultToolTipDataTemplate. A
        /// resource that is not a DataTemplate yields null.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is Fdi.Ui.ViewModel.INumericParameterViewModel)
            {
                return _resourceDictionary["NumericParameterToolTipDataTemplate"] as DataTemplate;
            }
            if (item is Fdi.Ui.ViewModel.IDateTimeOrTimestampParameterViewModelBase)
            {
                return _resourceDictionary["DateTimeOrTimeSpanParameterToolTipDataTemplate"] as DataTemplate;
            }
            if (item is Fdi.Ui.ViewModel.IParameterViewModelBase)
            {
                return _resourceDictionary["DefaultParameterToolTipDataTemplate"] as DataTemplate;
            }
            if (item is Fdi.Ui.ViewModel.IViewModelBase)
            {
                return _resourceDictionary["DefaultViewModelDataTemplate"] as DataTemplate;
            }

            return _resourceDictionary["DefaultToolTipDataTemplate"] as DataTemplate;
        }
    }
}
