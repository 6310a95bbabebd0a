using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.PackageInstanceManagement
{
   /// <summary>
   /// A folder of a package's components.
   /// </summary>
   [DataContract]
   public class ComponentFolder
   {
   }
}
