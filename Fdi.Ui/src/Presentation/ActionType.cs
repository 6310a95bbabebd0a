namespace Fdi.Ui.Presentation
{
    /// <summary>
    /// Why an action (EDD method) runs.
    /// </summary>
    public enum ActionType
    {
        UserAction
    }
}
