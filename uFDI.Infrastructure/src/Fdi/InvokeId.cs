namespace Fdi
{
    /// <summary>
    /// An invoke identified used in implementing a particular method.
    /// </summary>
    [System.Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class InvokeId : BaseId<InvokeId>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvokeId"/> class.
        /// </summary>
        public InvokeId() : base()
        {
        }
    }
}
