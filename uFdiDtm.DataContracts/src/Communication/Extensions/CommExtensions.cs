/*
 * Turns communication contracts into single log strings through LogValue extension overloads,
 * chosen by the argument's static type. A null argument gives an empty string in every overload,
 * so nested values can be passed straight in. The transaction response overload calls the
 * communication error overload, which calls itself on each inner error. The sequence overload runs
 * the single-response overload for each element.
 */
namespace uFdiDtm.DataContracts.Communication.Extensions
{
   using System;
   using System.Collections.Generic;
   using System.Linq;

   /// <summary>
   /// Helpers methods for communication contracts.
   /// </summary>
   public static class CommExtensions
   {
      /// <summary>
      /// Logs the value.
      /// </summary>
      /// <param name="trsResponse">The TRS response.</param>
      /// <returns>Log data</returns>
      public static string LogValue(this CSTransactionResponse trsResponse)
      {
         string logString = string.Empty;
         if (trsResponse != null)
         {
            // ErrorInformation is typed CSCommunicationError, so this call resolves to the error
            // overload below. A null error adds nothing, e.g. "ErrorInfo=;  ". The string ends
            // with two trailing spaces.
            logString = string.Format("[CSTransactionResponse] ID={0}; SysTag={1}; CommRef={2}; ErrorInfo={3};  ",
                                      trsResponse.Id, trsResponse.SystemTag,
                                      trsResponse.CommunicationReference, LogValue(trsResponse.ErrorInformation));
         }

         return logString;
      }

      /// <summary>
      /// Logs the value.
      /// </summary>
      /// <param name="trsResponse">The TRS response.</param>
      /// <returns>Log data</returns>
      public static string LogValue(this IEnumerable<CSTransactionResponse> trsResponse)
      {
         string logString = string.Empty;
         if (trsResponse != null)
         {
            // Each element goes through the single-response overload, so a null element becomes an
            // empty line rather than an exception.
            var enumLog = from r in trsResponse
                          select LogValue(r);

            if (enumLog != null)
            {
               // Elements are joined by Environment.NewLine, so three responses give three lines
               // and an empty sequence gives an empty string.
               logString = string.Join(Environment.NewLine, enumLog.ToArray());
            }
         }

         return logString;
      }

      /// <summary>
      /// Logs the value.
      /// </summary>
      /// <param name="commError">The CSCommunicationError.</param>
      /// <returns>Log data</returns>
      public static string LogValue(this CSCommunicationError commError)
      {
         string logString = string.Empty;
         if (commError != null)
         {
            // The SysTag field carries DtmSystemGuiLabel, not a Guid. The InnerError chain is
            // walked depth-first until an error with a null InnerError ends it with an empty
            // "InnerError=".
            logString = string.Format("[CommunicationError] SysTag={0}; Error={1}; Code={2}; Desc={3}, InnerError={4}",
                                      commError.DtmSystemGuiLabel, commError.Error, commError.ErrorCode,
                                  commError.ErrorDescriptor, LogValue(commError.InnerError));
         }

         return logString;
      }

      /// <summary>
      /// Logs the value.
      /// </summary>
      /// <param name="fmsGetOdRequest">The FDI Communication request.</param>
      /// <returns>Log data</returns>
      public static string LogValue(this CSFFH1FmsGetOdRequest fmsGetOdRequest)
      {
         string logString = string.Empty;
         if (fmsGetOdRequest != null)
         {
            // Fields here are separated by "\n" rather than Environment.NewLine.
            // AccessSpecificationOd is a format argument of type object, so string.Format writes
            // its ToString result, not the output of the overload below.
            logString = string.Format("AccessSpecificationOd={0}" + "\n" +
                                      "AllAttributs={1}" + "\n" +
                                      "NodeId={2}" + "\n" +
                                      "StartFlag={3}",
                                      fmsGetOdRequest.AccessSpecificationOd,
                                      fmsGetOdRequest.AllAttributes,
                                      fmsGetOdRequest.NodeId,
                                      fmsGetOdRequest.StartFlag);
         }

         return logString;
      }

      /// <summary>
      /// Logs the value.
      /// </summary>
      /// <param name="accessSpecOd">The FDI Communication request.</param>
      /// <returns>Log data</returns>
      public static string LogValue(this CSFFH1AccessSpecificationOd accessSpecOd)
      {
         string logString = string.Empty;
         if (accessSpecOd != null)
         {
            // The value shown as CSFFH1Index comes from the Index property, and the seven fields
            // are joined by "\n".
            logString = string.Format("DomainName={0}" + "\n" +
                                      "EventName={1}" + "\n" +
                                      "CSFFH1Index={2}" + "\n" +
                                      "PiName={3}" + "\n" +
                                      "StartIndex={4}" + "\n" +
                                      "VariableListName={5}" + "\n" +
                                      "VariableName={6}",
                                      accessSpecOd.DomainName,
                                      accessSpecOd.EventName,
                                      accessSpecOd.Index,
                                      accessSpecOd.PiName,
                                      accessSpecOd.StartIndex,
                                      accessSpecOd.VariableListName,
                                      accessSpecOd.VariableName);
         }

         return logString;
      }
   }
}
