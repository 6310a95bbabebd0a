using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// A range of indexes for accessing a value that is an array.
    /// </summary>
    [System.Serializable]
    [DataContract()]
    [System.CLSCompliant(false)]
    public sealed class ArrayIndexRange : uFdiDataType<ArrayIndexRange>
    {
        /// <summary>
        /// Gets or sets the start index.
        /// </summary>
        /// <value>
        /// The start index.
        /// </value>
        [DataMember(IsRequired = true)]
        public uint StartIndex { get; set; }

        /// <summary>
        /// Gets or sets the end index.
        /// </summary>
        /// <value>
        /// The end index.
        /// </value>
        /// <remarks>
        /// If this value is 0, or equal to the start index,
        /// then a single element is identified.
        /// If this value is greater than 0 and greater than
        /// the start index, then an interval of elements to
        /// be read is identified.
        /// </remarks>
        [DataMember(IsRequired = false)]
        public uint EndIndex { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ArrayIndexRange"/> class.
        /// </summary>
        /// <param name="startIndex">The start index.</param>
        /// <param name="endIndex">The end index.</param>
        public ArrayIndexRange(uint startIndex, uint endIndex)
        {
            // Neither index is checked. Following the EndIndex remarks, (3, 0) and (3, 3) both
            // name element 3 alone, while (3, 5) names an interval starting at 3. An end below a
            // nonzero start, such as (5, 2), is stored as given.
            StartIndex = startIndex;
            EndIndex = endIndex;
        }
    }
}
