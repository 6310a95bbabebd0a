using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Frame.ImportExport
{
    /// <summary>
    /// A imported object.
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public sealed class InitImportResponse : uFdiDataType<InitImportResponse>
    {
        /// <summary>
        /// Gets or sets the fully qualified file name.
        /// </summary>
        /// <value>
        /// The fully qualified file name.
        /// </value>
        [DataMember(IsRequired = true)]
        public string FullyQualifiedFileName { get; set; }

        /// <summary>
        /// Gets or sets the index of the selected filter.
        /// </summary>
        /// <value>
        /// The index of the selected filter.
        /// </value>
        [DataMember(IsRequired = true)]
        public int SelectedFilterIndex { get; set; }

        /// <summary>
        /// Gets or sets the file handle.
        /// </summary>
        /// <value>
        /// The file handle.
        /// </value>
        [DataMember(IsRequired = true)]
        public uint FileHandle { get; set; }
    }
}
