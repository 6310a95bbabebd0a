namespace uFdiDtm.DataContracts.Communication
{
   using System.Runtime.Serialization;

   /// <summary>
   /// Details for aborting the communication
   /// </summary>
   [DataContract]
   public sealed class CSAbortDetails
   {
      /// <summary>
      /// Cause and DtmSystemGuiLabel stay null until set, although both are required on the wire.
      /// </summary>
      public CSAbortDetails()
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="CSAbortDetails"/> class.
      /// </summary>
      /// <param name="cause">The cause.</param>
      /// <param name="dtmSystemGuiLabel">The DTM system GUI label</param>
      public CSAbortDetails(string cause, string dtmSystemGuiLabel)
      {
         // No check is made for null or empty strings.
         Cause = cause;
         DtmSystemGuiLabel = dtmSystemGuiLabel;
      }

      /// <summary>
      /// The change spanning cause of the abort
      /// </summary>
      [DataMember(IsRequired = true)]
      public string Cause { get; set; }

      /// <summary>
      /// Gets or sets the DTM system GUI label.
      /// </summary>
      /// <value>The DTM system GUI label.</value>
      [DataMember(IsRequired = true)]
      public string DtmSystemGuiLabel { get; set; }
   }
}
