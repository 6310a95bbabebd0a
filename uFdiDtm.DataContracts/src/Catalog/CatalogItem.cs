using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using uFdiDtm.DataContracts.PackageInstanceManagement;

namespace uFdiDtm.DataContracts.Catalog
{
   /// <summary>
   /// CatalogItem having all the informations about catalog
   /// </summary>
   [DataContract]
   public class CatalogItem
   {
      /// <summary>
      /// Gets or sets the package id.
      /// </summary>
      /// <value>The package id.</value>
      [DataMember(IsRequired = true)]
      public string PackageId { get; set; }

      /// <summary>
      /// Gets or sets the type of the package.
      /// </summary>
      /// <value>The type of the package.</value>
      [DataMember(IsRequired = true)]
      public PackageType PackageType { get; set; }

      /// <summary>
      /// Gets or sets the version.
      /// </summary>
      /// <value>The version.</value>
      [DataMember(IsRequired = true)]
      public string Version { get; set; }

      private string _ManufacturerName;

      /// <summary>
      /// Gets or sets the name of the manufacturer.
      /// </summary>
      /// <value>The name of the manufacturer.</value>
      [DataMember(IsRequired = true)]
      public string ManufacturerName
      {
         get
         {
            // The stored value goes through ToString256 on every read, so the getter may return
            // something other than what was set.
            return this._ManufacturerName.ToString256();
         }
         set
         {
            this._ManufacturerName = value;
         }
      }

      /// <summary>
      /// Gets or sets the Device Types
      /// </summary>
      [DataMember(IsRequired = true)]
      public List<DeviceTypeItem> DeviceTypes { get; set; }

      /// <summary>
      /// Gets or sets the folder containing the different folders for each DeviceVariant
      /// </summary>
      [DataMember(IsRequired = true)]
      public ComponentFolder DeviceVariants { get; set; }

      /// <summary>
      /// Fdi version supported by the PrIM
      /// </summary>
      [DataMember(IsRequired = true)]
      public string SupportedFdiVersion { get; set; }

      /// <summary>
      /// Product URI
      /// </summary>
      [DataMember(IsRequired = true)]
      public string ProductUri { get; set; }

      /// <summary>
      /// Gets the UIP Variant.
      /// </summary>
      /// <param name="uuid">The UUID.</param>
      /// <returns>supported uip variant</returns>
      public SupportedUipVariant GetUipVariant(string uuid)
      {
         // Any exception raised while searching is swallowed and reported as not found, the same
         // as a missing variant.
         try
         {
            if (DeviceTypes != null && DeviceTypes.Count > 0)
            {
               // Takes the first device type that has a UIP list with a match on both the id and
               // the workstation platform. Entries with a null list are skipped, but a null entry
               // inside a list would throw and end in the catch below.
               SupportedUipVariant uvariant = DeviceTypes.Where(d => (d != null && d.SupportedUIPs != null))
                  .Select(s => (s.SupportedUIPs).Where(e => (e.UipId == uuid && e.TargetPlatform == Platform.Workstation.ToEnumString())).FirstOrDefault())
                  .FirstOrDefault(i => i != null);

               if (uvariant != null)
               {
                  return uvariant;
               }
            }
         }
         catch (Exception)
         {
            return null;
         }

         return null;
      }

      /// <summary>
      /// Gets the device name.
      /// </summary>
      public string GetDeviceName()
      {
         // Looks only at the first entry; if that entry is null an empty string is returned even
         // when later entries exist.
         if (this.DeviceTypes != null && this.DeviceTypes.FirstOrDefault() != null)
         {
            // Relies on DeviceTypeItem.ToString, which falls back to the type name when no neutral
            // name exists.
            return this.DeviceTypes.First().ToString();
         }
         else
            return string.Empty;
      }
   }
}
