namespace uFdiDtm.DataContracts.Communication
{
   /// <summary>
   /// CSBusCategory Datenstruktur
   /// </summary>
   [System.Runtime.Serialization.DataContract]
   public class CSBusCategory
   {
      /// <summary>
      /// Parameterless form lets serialization create the object; ProtocolId then stays Guid.Empty
      /// and the name null until set.
      /// </summary>
      public CSBusCategory()
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="CSBusCategory"/> class.
      /// </summary>
      /// <param name="protocolId">Id of the protocol.</param>
      /// <param name="protocolName">Name of the protocol.</param>
      /// <param name="commType">CS Category Type</param>
      public CSBusCategory(System.Guid protocolId, string protocolName, CSCategoryType commType)
      {
         // All three members are required on the wire, so this overload fills each of them at
         // once.
         ProtocolId = protocolId;
         ProtocolName = protocolName;
         CommunicationType = commType;
      }

      /// <summary>
      /// Type of communication category
      /// </summary>
      public enum CSCategoryType
      {
         /// <summary>
         /// Communication category is required for the DTM.
         /// Without this communication category the DTM couldn't run.
         /// </summary>
         [System.Runtime.Serialization.EnumMember]
         Required,

         /// <summary>
         /// Communication category is supported. Without this communication category the DTM can hehave limited.
         /// </summary>
         [System.Runtime.Serialization.EnumMember]
         Supported
      }

      /// <summary>
      /// Indicates the Id of the Communication Protocol according to FDI.
      /// </summary>
      [System.Runtime.Serialization.DataMember(IsRequired = true)]
      public System.Guid ProtocolId { get; set; }

      /// <summary>
      /// Name of the communication protocol
      /// </summary>
      [System.Runtime.Serialization.DataMember(IsRequired = true)]
      public string ProtocolName { get; set; }

      /// <summary>
      /// Kind/Type of communication category
      /// </summary>
      [System.Runtime.Serialization.DataMember(IsRequired = true)]
      public CSCategoryType CommunicationType { get; set; }
   }
}
