using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Catalog
{
   /// <summary>
   /// Catalog class for contaning informations about Device type.
   /// </summary>

   [DataContract]
   public class DeviceTypeItem
   {
      /// <summary>
      /// To store the names which will be localized
      /// </summary>
      [DataMember(IsRequired = true)]
      public List<LocalizedString> DeviceName { get; set; }

      /// <summary>
      /// Classification ID
      /// </summary>
      [DataMember(IsRequired = true)]
      public ClassificationId ClassificationID { get; set; }

      /// <summary>
      /// List of mapped communication interfaces.
      /// </summary>     
      [DataMember(IsRequired = true)]
      public List<CommunicationInterface> ListOfCommunicationInterfaces { get; set; }

      /// <summary>
      /// EDD.
      /// </summary>     
      [DataMember(IsRequired = true)]
      public string EDD { get; set; }

      /// <summary>
      /// Gets or sets the supported device versions.
      /// </summary>
      /// <value>The supported device versions.</value>
      [DataMember(IsRequired = true)]
      public List<string> SupportedDeviceVersions { get; set; }

      /// <summary>
      /// Gets or sets the supported uips.
      /// </summary>
      /// <value>The supported uips.</value>
      [DataMember(IsRequired = true)]
      public List<SupportedUipVariant> SupportedUIPs { get; set; }

      /// <summary>
      /// Gets or sets the list of documents.
      /// </summary>
      /// <value>The documents.</value>
      [DataMember(IsRequired = true)]
      public List<string> Documents { get; set; }

      /// <summary>
      /// List of images used in device
      /// </summary>
      [DataMember(IsRequired = true)]
      public List<string> Images { get; set; }

      /// <summary>
      /// Gets the name.
      /// </summary>
      /// <param name="culture">The culture.</param>
      public string GetName(string culture = "")
      {
         // The result stays empty when DeviceName is null or no entry matches; null is never
         // returned.
         string devicename = string.Empty;
         if (DeviceName != null)
         {
            if (string.IsNullOrEmpty(culture))
            {
               // An empty culture selects the entry without a lang value, the language-neutral
               // name.
               LocalizedString name = DeviceName.Where(n => n.lang == null).FirstOrDefault();
               if (name != null)
               {
                  devicename = name.Value;
               }
            }
            else
            {
               // The comparison trims and lowercases both sides, so " DE " matches "de"; a culture
               // of only spaces is not empty here and finds no entry.
               LocalizedString name = DeviceName.Where(n => n.lang != null && n.lang.Trim().ToLower() == culture.Trim().ToLower()).FirstOrDefault();
               if (name != null)
               {
                  devicename = name.Value;
               }
            }
         }

         return devicename;
      }

      /// <summary>
      /// Returns information about list of device type item.
      /// </summary>
      /// <returns>A string that represents the current object.</returns>
      public override string ToString()
      {
         // Uses the language-neutral name only; a device whose names all carry a lang value falls
         // back to the type name.
         string name = this.GetName(string.Empty);
         if (string.IsNullOrEmpty(name))
         {
            name = base.ToString();
         }

         return name;
      }
   }
}
