using Fdi;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;	

namespace uFDI.Infrastructure.Datatypes
{
    /// <summary>
    /// Base for serializable data types: reflective validation plus deep copy by serializer round
    /// trip.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class uFdiDataType<T>: IVerifiable
    {
        /// <summary>
        /// Checks the members of all types, which are based on uFdiDataType, for validity depending on the data flags.
        /// </summary>
        /// <exception cref="VerifyException">Thrown when there is a validation error with some member.</exception>
        public void Verify()
        {
            // Every public property is read, including untagged ones, before the attribute check
            // skips them.
            System.Reflection.PropertyInfo[] publicProperties = GetType().GetProperties();
            foreach (var currentProperty in publicProperties)
            {
                var propertyValue = currentProperty.GetValue(this, null);
                var attr = currentProperty.GetCustomAttributes(false);
                // Properties without attributes are skipped entirely, so they are never verified
                // or required.
                if (attr.Length == 0)
                {	// Not tagged
                    continue;
                }

                // The DataMemberAttribute is looked up among all attributes; a member without one is
                // never required.
                var dataMemberAttr = Array.Find(attr, a => a is DataMemberAttribute) as DataMemberAttribute;

                IVerifiable verifiableObject;
                // Nested verifiable members are checked recursively, so one bad inner field fails
                // the whole object.
                if ((verifiableObject = propertyValue as IVerifiable) != null)
                {
                    verifiableObject.Verify();
                }
                else if (propertyValue == null)
                {	// Handle if null
                    if (dataMemberAttr != null && dataMemberAttr.IsRequired)
                        throw new VerifyException(currentProperty.Name + " property is required, but null!");
                }
            }
        }

        /// <summary>
        /// This method gives the exact copy of the current object. Changes to clone do not change on original object.
        /// Keep in mind that by this method all internal objects will be cloned too.
        /// </summary>
        /// <returns>The exact copy of the original object.</returns>
        public virtual T Clone() 
        {
            // The serializer is built for the runtime type so derived members survive the round
            // trip.
            DataContractSerializer serializer = new DataContractSerializer(GetType());
            MemoryStream memoryStream = new MemoryStream();
            T newObject = default(T);
            try
            {
                serializer.WriteObject(memoryStream, this);
                // Rewind so that reading starts at the data just written.
                memoryStream.Seek(0, SeekOrigin.Begin);
                // Everything reachable through data members is copied; members without DataMember
                // are lost in the copy.
                newObject = (T)serializer.ReadObject(memoryStream);
            }
            finally
            {
                memoryStream.Dispose();
            }
            return newObject;
        }
    }
}
