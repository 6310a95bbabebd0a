namespace uFdiDtm.DeviceUI.Model
{
    /// <summary>
    /// Knows which edit context the device UI is editing in.
    /// </summary>
    public class EditContextManager
    {
        private EditContext _ActiveEditContext;

        public event ActiveEditContextChangedDelegate ActiveEditContextChanged;

        /// <summary>
        /// Setting another context raises ActiveEditContextChanged with the old and the new one.
        /// </summary>
        public EditContext ActiveEditContext
        {
            get { return _ActiveEditContext; }
            set
            {
                EditContext oldContext = _ActiveEditContext;
                if (oldContext == value)
                {
                    return;
                }
                _ActiveEditContext = value;
                ActiveEditContextChanged?.Invoke(oldContext, value);
            }
        }
    }
}
