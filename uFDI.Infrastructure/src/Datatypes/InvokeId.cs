/*
 * Concrete Guid identifier; BaseId gives each instance a fresh Id and compares instances by it.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public class InvokeId : BaseId<InvokeId>
    {
        public InvokeId()
        {
        }
    }
}
