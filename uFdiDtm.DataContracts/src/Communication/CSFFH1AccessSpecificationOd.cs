/*
 * Bundles the names and numeric indices that describe one FF H1 object-dictionary entry. All seven
 * members are required when deserializing, and nothing here validates them, so strings may arrive
 * null and the uint indices may take any value.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSFFH1AccessSpecificationOd
    {
         [DataMember(IsRequired = true)] 
         public string DomainName { get; set; }
         
         [DataMember(IsRequired = true)] 
         public string EventName { get; set; }
         
         [DataMember(IsRequired = true)] 
         public uint Index { get; set; }
         
         [DataMember(IsRequired = true)] 
         public string PiName { get; set; }

         [DataMember(IsRequired = true)]
         public uint StartIndex { get; set; }

         [DataMember(IsRequired = true)] 
         public string VariableListName { get; set; }
         
         [DataMember(IsRequired = true)] 
         public string VariableName { get; set; }
    }
}
