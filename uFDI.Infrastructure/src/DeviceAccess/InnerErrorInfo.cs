using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;


namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// An error indicating an inner error about another error.
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public class InnerErrorInfo
    {
        /// <summary>
        /// Gets or sets the symbolic identifier.
        /// </summary>
        /// <value>
        /// The symbolic identifier.
        /// </value>
        [DataMember(IsRequired = true)]
        public string SymbolicId { get; set; }

        /// <summary>
        /// Gets or sets the error text.
        /// </summary>
        /// <value>
        /// The error text.
        /// </value>
        [DataMember(IsRequired = true)]
        public LocalizedText ErrorText { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InnerErrorInfo"/> class.
        /// </summary>
        /// <param name="symbolicId">The symbolic identifier.</param>
        /// <param name="errorText">The error text.</param>
        public InnerErrorInfo(string symbolicId, LocalizedText errorText)
        {
            // This class does not derive from FdiDataType, so it has no Verify or Clone. Owners
            // check only that an instance is present. IsRequired on its members matters only to
            // DataContractSerializer, which rejects input lacking them.
            ErrorText = errorText;
            SymbolicId = symbolicId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InnerErrorInfo"/> class.
        /// </summary>
        /// <param name="symbolicId">The symbolic identifier.</param>
        public InnerErrorInfo(string symbolicId)
        {
            // Each single-argument constructor leaves the other member null.
            ErrorText = null;
            SymbolicId = symbolicId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InnerErrorInfo"/> class.
        /// </summary>
        /// <param name="errorText">The error text.</param>
        public InnerErrorInfo(LocalizedText errorText)
        {
            ErrorText = errorText;
            SymbolicId = null;
        }
    }
}
