using System;

namespace uFdiDtm.DataContracts.Catalog
{
   /// <summary>
   /// Store primary information of device from Package repository. 
   /// </summary>
   [Serializable]
   public class DDCatalog
   {
      /// <summary>
      /// Id of DD.
      /// </summary>
      public string ID { get; set; }

      /// <summary>
      /// Manufacturer Id of device.
      /// </summary>
      public string ManufacturerId { get; set; }

      /// <summary>
      /// Device type Id.
      /// </summary>
      public string DeviceTypeId { get; set; }

      /// <summary>
      /// Name of the manufacturer
      /// </summary>
      public string ManufacturerName { get; set; }

      /// <summary>
      ///  Name of the device
      /// </summary>
      public string DeviceName { get; set; }

      /// <summary>
      /// DD type : EDD or DD.
      /// </summary>
      public PackageType PackageType { get; set; }

      /// <summary>
      /// EDD details.
      /// </summary>
      public string EDD { get; set; }

      /// <summary>
      /// Communication Profile of DD.
      /// </summary>
      public string CommunicationProfile { get; set; }

      /// <summary>
      /// Supported Protocol version of DD.
      /// </summary>
      public string ProtocolVersion { get; set; }

      /// <summary>
      /// Device Version.
      /// </summary>
      public string DeviceVersion { get; set; }

      /// <summary>
      /// DD Version.
      /// </summary>
      public string DDVersion { get; set; }
   }
}
