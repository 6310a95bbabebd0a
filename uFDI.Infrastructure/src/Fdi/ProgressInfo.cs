namespace Fdi
{
    /// <summary>
    /// A class for providing information about a progress.
    /// </summary>
    [System.Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class ProgressInfo : FdiDataType<ProgressInfo>
    {
        /// <summary>
        /// Gets or sets the percent complete.
        /// </summary>
        /// <value>
        /// The percent complete.
        /// </value>
        [System.Runtime.Serialization.DataMember(IsRequired = true)]
        public int PercentComplete { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the state of the asynchronous.
        /// Used by a "asynchronous" methods of FdiObject interface to return
        /// asynchronous result to callers.
        /// </summary>
        /// <value>
        /// The state of the asynchronous.
        /// </value>
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public object AsyncState { get; set; }



        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressInfo"/> class.
        /// </summary>
        /// <param name="percentComplete">The percent complete.</param>
        public ProgressInfo(int percentComplete)
        {
            // There is no parameterless constructor. Message and AsyncState start null and are
            // optional, so Verify accepts them. No range check is made, so a value outside 0 to
            // 100 is kept. AsyncState survives Clone only if its runtime type is known to
            // DataContractSerializer.
            PercentComplete = percentComplete;
        }
    }
}
