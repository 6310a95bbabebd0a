namespace Fdi.Ui.ViewModel.Content
{
    using uFdiDtm.DataContracts.ActionManagement;
    using Fdi.Ui.Presentation;

    /// <summary>
    /// Contains the view model for variant.
    /// </summary>
    internal class VariantViewModel : ViewModelBase, IVariantViewModel
    {
        /// <summary>
        /// The uid variant.
        /// </summary>
        private readonly VariantT uidVariant;

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantViewModel"/> class.
        /// </summary>
        /// <param name="uidVariant">Uid variant.</param>
        /// <param name="rendererState">Renderer object to manage UI access.</param>
        internal VariantViewModel(VariantT uidVariant, IUidRendererState rendererState)
            : base(rendererState)
        {
            // A variant has no label or help of its own, so both are blank instead of null.
            this.Label = this.Help = string.Empty;
            this.uidVariant = uidVariant;
        }

        /// <summary>
        /// Gets uid variant's value.
        /// </summary>
        public object ItemValue
        {
            get
            {
                // A null variant yields a null value instead of throwing.
                if (this.uidVariant == null)
                {
                    return null;
                }

                return this.uidVariant.Item;
            }
        }
    }
}
