/*
 * Picks the view model for one parameter by the type of its UI template's item: date-time,
 * enumeration and bit-enumeration templates each get their own view model, and anything else
 * becomes a numeric text parameter.
 */
namespace Fdi.Ui.ViewModel.Content
{
    using Fdi.Ui.Presentation;
    using Fdi.Ui.ViewModel.Layout;
    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// Picks the parameter view model by the parameter's UI template: date and time templates,
    /// enumerations, bit enumerations, and numbers (every other template).
    /// </summary>
    internal static class ParameterViewModelFactory
    {
        internal static ParameterViewModelBase Create(ParameterT parameter, DeviceContext deviceContext, LayoutViewModelBase parent, IUidRendererState rendererState)
        {
            // A parameter with no UITemplate gives a null template, which matches none of the type
            // tests below and so becomes a numeric parameter.
            var template = parameter.UITemplate != null ? parameter.UITemplate.Item : null;
            if (template is DateTimeDataT)
            {
                return new DateTimeParameterViewModel(parameter, deviceContext, parent, rendererState, false);
            }
            if (template is EnumerationItemListT)
            {
                return new EnumerationParameterViewModel(parameter, deviceContext, parent, rendererState);
            }
            if (template is BitEnumerationItemListT)
            {
                return new BitEnumerationParameterViewModel(parameter, deviceContext, parent, rendererState);
            }
            return new NumericParameterViewModel(parameter, deviceContext, parent, rendererState);
        }
    }
}
