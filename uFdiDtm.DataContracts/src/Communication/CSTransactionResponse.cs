namespace uFdiDtm.DataContracts.Communication
{
   using System;
   using System.Runtime.Serialization;

   /// <summary>
   /// Informationen zur Transaktion
   /// </summary>
   [DataContract]
   public abstract class CSTransactionResponse
   {
      /// <summary>
      /// Referenz der Kommunikation
      /// </summary>
      [DataMember(IsRequired = true)]
      public Guid CommunicationReference { get; set; }

      /// <summary>
      /// Informationen zum Fehlerfall
      /// </summary>
      [DataMember(IsRequired = false)]
      public CSCommunicationError ErrorInformation { get; set; }

      /// <summary>
      /// Message Identifikation - generiert vom Loader
      /// Verknüpft empfangene und gesendete Nachrichten 
      /// innerhalb der Session
      /// </summary>
      [DataMember(IsRequired = false)]
      public string Id { get; set; }

      /// <summary>
      /// Eindeutige DTM-Referenz (Offlinemodus DEVDTM, Onlinemodus SYSTEMDTM)
      /// </summary>
      [DataMember(IsRequired = true)]
      public Guid SystemTag { get; set; }
   }
}
