namespace uFdiDtm.DataContracts.Communication
{
   using System.Runtime.Serialization;

   /// <summary>
   /// Generisches Element der Adresse eines Device (ggf. über kaskadierte Kommunikationssysteme hinweg)
   /// </summary>   
   [DataContract]
   public abstract class CSProtocolDeviceAddress
   {
      /// <summary>
      /// Macht aus der Protocol Device Address ein String
      /// </summary>
      protected abstract string TransformDeviceAddress();
   }
}
