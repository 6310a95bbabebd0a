using uFDI.Infrastructure.Datatypes;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A class for base functionality for each FDI data type.
    /// </summary>
    /// <typeparam name="T">The derived data type itself.</typeparam>
    [System.Serializable()]
    [DataContractAttribute]
    public abstract class FdiDataType<T> : IVerifiable
    {       
        /// <summary>
        /// Validates that the instance data is valid.
        /// </summary>
        public void Verify()
        {
            // GetProperties without binding flags returns public properties only, so private
            // members such as the Id of BaseId are never checked.
            PropertyInfo[] propertyInfos = GetType().GetProperties();

            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                object propertyValue = propertyInfo.GetValue(this, null);

                // Inherited attributes are left out. A property with no attributes is skipped
                // entirely, even if its value is IVerifiable.
                object[] attributes = propertyInfo.GetCustomAttributes(false);

                if (attributes.Length > 0)
                {
                    DataMemberAttribute DataMemberAttribute = System.Array.Find(attributes, a => a is DataMemberAttribute) as DataMemberAttribute;

                    // A present IVerifiable value is checked recursively whether required or not,
                    // so an FdiList member must also be non-empty.
                    if (propertyValue is IVerifiable verifiableProperty)
                    {
                        verifiableProperty.Verify();
                    }
                    else if (propertyValue == null && DataMemberAttribute?.IsRequired == true)
                    {
                        // Value types are never null, so required int, uint, bool and DateTime
                        // members always pass.
                        throw new VerifyException(propertyInfo.Name + " property is required, but null!");
                    }
                }
            }
        }

        /// <summary>
        /// Clone the exact copy of the instance.
        /// </summary>
        /// <returns>Same the copy of the instance.</returns>
        public virtual T Clone()
        {
            // Built on the runtime type so that members declared by derived classes are copied
            // too.
            var serializer = new DataContractSerializer(GetType());
            var memStream = new MemoryStream();

            try
            {
                // Deserialization skips constructors, so ids keep their Guid. A member whose
                // runtime type the serializer does not know throws SerializationException.
                serializer.WriteObject(memStream, this);
                memStream.Seek(0, SeekOrigin.Begin);
                // The cast throws if the runtime type is not T.
                return (T)serializer.ReadObject(memStream);
            }
            finally
            {
                memStream.Dispose();
            }
        }
    }

    /// <summary>
    /// The list of Fdi Data Type Objects
    /// </summary>
    /// <typeparam name="T">The FDI data type</typeparam>
    [System.Serializable()]
    [System.Runtime.Serialization.CollectionDataContract()]
    public class FdiList<T> : List<T>, IVerifiable where T : FdiDataType<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiList<T>"/> class.
        /// </summary>
        public FdiList()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiList<T>"/> class.
        /// </summary>
        /// <param name="item">The item.</param>
        public FdiList(T item) : this()
        {
            Add(item);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiList<T>"/> class.
        /// </summary>
        /// <param name="items">The items.</param>
        public FdiList(T[] items) : this()
        {
            // AddRange throws ArgumentNullException for a null array; null elements inside it are
            // added as they are.
            AddRange(items);
        }

        /// <summary>
        /// Creates a copy of the list.
        /// </summary>
        /// <returns></returns>
        public virtual FdiList<T> Clone()
        {
            // Deep copy: each element is cloned, so the new list shares no items with this one. A
            // null element throws here.
            var result = new FdiList<T>();

            foreach (T value in this)
            {
                result.Add(value.Clone());
            }

            return result;
        }

        #region Public Methods
        /// <summary>
        /// Verifies the list and its contents are valid.
        /// </summary>
        public void Verify()
        {
            // An empty list is always invalid.
            if (this.Count == 0)
            {
                throw new VerifyException(typeof(T).Name + " list shall not be empty.");
            }

            // Items are verified in order; the first failure propagates and the rest are not
            // checked.
            foreach (T item in this)
            {
                item.Verify();
            }
        }
        #endregion
    }
}
