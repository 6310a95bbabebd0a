using System;

namespace Fdi.Ui
{
    /// <summary>
    /// Event arguments used when UIP instanced is created.
    /// </summary>
    public class UipCreatedEventArgs : EventArgs
    {
        /// <summary>
        /// The UIP info given to this EventArgs.
        /// </summary>
        private readonly IUipInfo _uipInfo;

        /// <summary>
        /// Parametrized constructor.
        /// </summary>
        /// <param name="uipInfo"> The UIP info related to this event.</param>
        public UipCreatedEventArgs(IUipInfo uipInfo)
        {
            // Handlers can read UipInfo without a null check, because a null value never reaches
            // the field.
            if (uipInfo == null)
            {
                throw new ArgumentNullException("uipInfo");
            }
            _uipInfo = uipInfo;
        }

        /// <summary>
        /// Gets the UIP info related to this event.
        /// </summary>
        public IUipInfo UipInfo
        {
            get { return _uipInfo; }
        }
    }
}
