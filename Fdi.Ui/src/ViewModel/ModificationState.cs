namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// The edit state of a parameter. NotModified is None and Modified is ModificationPending: the views and the view models name the same states.
    /// </summary>
    public enum ModificationState
    {
        None = 0,
        NotModified = None,
        ModificationPending = 1,
        Modified = ModificationPending,
        CompletingModification = 2,
        ModificationFailed = 3,
        ModificationCancelled = 4
    }
}
