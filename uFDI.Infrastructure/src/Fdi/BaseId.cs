namespace Fdi
{
    /// <summary>
    /// A unique identifier that is the base classes for another custom ID.
    /// </summary>
    /// <typeparam name="T">Inherited custom ID type</typeparam>
    [System.Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public abstract class BaseId<T> : FdiDataType<T>
    {
        /// <summary>
        /// Private, so Verify, which reads only public properties, never checks it.
        /// DataContractSerializer still writes it because it is marked as a data member.
        /// </summary>
        [System.Runtime.Serialization.DataMember(IsRequired = true)]
        private System.Guid Id { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseId<T>"/> class.
        /// </summary>
        protected BaseId()
        {
            // A fresh Guid per construction, so two separately built ids are distinct.
            // Deserialization, and therefore Clone, does not run this constructor and keeps the
            // stored Guid, so a clone equals its source.
            Id = System.Guid.NewGuid();
        }

        /// <summary>
        /// Determines if two references are the same.
        /// </summary>
        /// <param name="leftOperand">The left operand.</param>
        /// <param name="rightOperand">The right operand.</param>
        /// <returns>True if the operands are the same, otherwise false.</returns>
        public static bool operator ==(BaseId<T> leftOperand, BaseId<T> rightOperand)
        {
            // Both are 'null', therefore they equal
            if ((object)leftOperand == (object)rightOperand)
            {
                // The object casts compare references and keep this operator from calling itself;
                // two nulls count as equal here.
                return true;
            }

            // If one or both are 'null', but not both, they do not equal
            if (((object)leftOperand == null) || ((object)rightOperand == null))
            {
                // At this point exactly one side is null.
                return false;
            }

            // Compare the identifiers
            return leftOperand.Id == rightOperand.Id;
        }

        /// <summary>
        /// Determines if two references are different.
        /// </summary>
        /// <param name="leftOperand">The left operand.</param>
        /// <param name="rightOperand">The right operand.</param>
        /// <returns>True if the operands are different, otherwise false.</returns>
        public static bool operator !=(BaseId<T> leftOperand, BaseId<T> rightOperand)
        {
            return !(leftOperand == rightOperand);
        }

        /// <summary>
        /// Determines whether the specified object is equal to this IId.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>True if the specified object is equal to the current object, otherwise false.</returns>
        public override bool Equals(object obj)
        {
            bool result = false;
            // Only ids of the same T can match; null and other types give false.
            if (obj is BaseId<T> idToCompare)
            {
                // Compare IDs
                result = (idToCompare.Id == Id);
            }

            return result;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
        public override int GetHashCode()
        {
            // Hashes the same Guid that equality compares, so equal ids hash alike in dictionaries
            // and sets.
            return Id.GetHashCode();
        }
    }
}
