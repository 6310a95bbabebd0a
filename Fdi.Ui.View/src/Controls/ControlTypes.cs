namespace Fdi.Ui.View.Controls
{
    /// <summary>
    /// Kind of a layout child, as LayoutUtility.GetControlType sorts it for the column rules.
    /// </summary>
    public enum ControlTypes
    {
        Button,
        ChartT,
        GraphT,
        ImageTLink,
        Image,
        Group,
        MenuReferenceT,
        Datagrid,
        PluginT,
        Enumeration,
        BitEnumerationItemT,
        ParameterT,
        TextView,
        Break,
        Window,
        TabView,
        Label
    }
}
