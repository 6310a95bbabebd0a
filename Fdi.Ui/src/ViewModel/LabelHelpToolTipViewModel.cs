namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// Tool tip content made of a label and a help text.
    /// </summary>
    public class LabelHelpToolTipViewModel : IViewModelBase
    {
        public LabelHelpToolTipViewModel(string label, string help)
        {
            Label = label;
            Help = help;
        }

        public string Label { get; private set; }

        public string Help { get; private set; }
    }
}
