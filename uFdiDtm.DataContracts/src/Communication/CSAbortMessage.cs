namespace uFdiDtm.DataContracts.Communication
{
   using System;
   using System.Collections.Generic;
   using System.Runtime.Serialization;

   /// <summary>
   /// Stellt benötigte Nachricht bei einem Abbruch der Kommunikation bereit
   /// </summary>
   [DataContract]
   public class CSAbortMessage
   {
      /// <summary>
      /// Details stays null here; it is marked optional, so readers must handle a null sequence.
      /// </summary>
      public CSAbortMessage()
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="CSAbortMessage"/> class.
      /// </summary>
      /// <param name="commRef">The communication reference.</param>
      /// <param name="details">The abort details.</param>
      public CSAbortMessage(Guid commRef, IEnumerable<CSAbortDetails> details)
      {
         // The sequence is stored as given, not copied, so a lazy query would be enumerated only
         // when Details is read or serialized.
         CommunicationReference = commRef;
         Details = details;
      }

      /// <summary>
      /// Der Aenderungsfaehige Abbruch-Code
      /// </summary>
      [DataMember(IsRequired = true)]
      public Guid CommunicationReference { get; set; }

      /// <summary>
      /// Der Aenderungsfaehige fachliche Grund fuer den Abbruch
      /// </summary>
      [DataMember(IsRequired = false)]
      public IEnumerable<CSAbortDetails> Details { get; set; }
   }
}
