using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace uFdiDtm.Common
{
    /// <summary>
    /// Helpers of the uFdiDtm framework.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Reads DataContract XML.
        /// </summary>
        public static class DataContractSerializer<T> where T : class
        {
            /// <summary>
            /// Returns null for null, empty or unreadable XML, or XML of another contract.
            /// </summary>
            public static T Deserialize(string xml, IEnumerable<Type> knownTypes)
            {
                if (string.IsNullOrEmpty(xml))
                {
                    return null;
                }
                try
                {
                    var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T), knownTypes);
                    using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
                    {
                        return serializer.ReadObject(reader) as T;
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
    }
}
