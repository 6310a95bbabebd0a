namespace uFdiDtm.DataContracts.Communication
{
   using System.Runtime.Serialization;

   /// <summary>
   /// CSCommunicationError Datenstruktur
   /// </summary>
   [DataContract]
   public class CSCommunicationError
   {
      /// <summary>
      /// Left empty so a serializer or caller can build the error first and set Error and
      /// DtmSystemGuiLabel afterwards; both are marked required on the wire.
      /// </summary>
      public CSCommunicationError()
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="CSCommunicationError"/> class.
      /// </summary>
      /// <param name="error">The error.</param>
      /// <param name="dtmSystemGuiLabel">The DTM system GUI label.</param>
      public CSCommunicationError(CSCommunicationErrors error, string dtmSystemGuiLabel)
      {
         // Only the two required members are set here; ErrorCode, ErrorDescriptor and InnerError
         // stay null until assigned.
         Error = error;
         DtmSystemGuiLabel = dtmSystemGuiLabel;
      }

      /// <summary>
      /// Gets or sets the DTM system GUI label.
      /// </summary>
      /// <value>The DTM system GUI label.</value>
      [DataMember(IsRequired = true)]
      public string DtmSystemGuiLabel { get; set; }

      /// <summary>
      /// CommunicationError
      /// </summary>
      [DataMember(IsRequired = true)]
      public CSCommunicationErrors Error { get; set; }

      /// <summary>
      /// ErrorCode
      /// </summary>
      [DataMember(IsRequired = false)]
      public string ErrorCode { get; set; }

      /// <summary>
      /// ErrorDescription
      /// </summary>
      [DataMember(IsRequired = false)]
      public string ErrorDescriptor { get; set; }

      /// <summary>
      /// Gets or sets the inner error.
      /// </summary>
      /// <value>The inner error.</value>
      [DataMember(IsRequired = false)]
      public CSCommunicationError InnerError { get; set; }
   }
}
