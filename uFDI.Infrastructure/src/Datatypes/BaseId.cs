/*
 * Base for Guid identifiers: each new instance gets a fresh Guid, and equality, inequality and
 * hashing all compare only that Guid, so two distinct objects with the same Id count as equal.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using uFDI.Infrastructure.Datatypes;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public abstract class BaseId<T> : uFdiDataType<T>
    {
        [ DataMember( IsRequired = true )]
        public Guid Id { get; set;  }

        public BaseId()
        {
          Id = System.Guid.NewGuid();
        }

        public static bool operator == (BaseId<T> leftOperand, BaseId<T> rightOperand)
        {
            // The same reference, including both null, is equal; ReferenceEquals is used for the
            // null checks because == here would call this operator again and recurse.
            if (ReferenceEquals(leftOperand, rightOperand)) return true;
            if (ReferenceEquals(leftOperand, null) || ReferenceEquals(rightOperand, null)) return false;
            return leftOperand.Id == rightOperand.Id;
        }
        public static bool operator !=(BaseId<T> leftOperand, BaseId<T> rightOperand)
        {
            return !(leftOperand == rightOperand);
        }
        public override bool Equals(object obj)
        {
            bool isEqual = false;
            BaseId<T> bi = obj as BaseId<T>;
            // Comparing against null routes through the overloaded operator, which returns
            // false when the cast above failed.
            if (bi != null) {
                isEqual = bi.Id == this.Id;                
            }
            return isEqual; 
        }
        public override int GetHashCode()
        {
            // Hashing the Guid keeps GetHashCode in line with Equals, so equal ids fall into the
            // same hash bucket.
            return Id.GetHashCode();
        }
    }
}
