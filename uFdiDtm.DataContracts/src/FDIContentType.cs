using System.Runtime.Serialization;
using System.Xml.Serialization;
using uFdiDtm.DataContracts.Catalog;

namespace uFdiDtm.DataContracts
{
	#region simple types
	/// <summary>
	/// Specifies the accepted object types of the UpDownloadManager class
	/// </summary>
	[DataContract]
	public enum FDIContentType {
		/// <summary>
		/// Used for packages containing only one package description as root element or containing a FDI catalog as root element.
		/// </summary>
		[EnumMember]
		PackageCatalog = 0,
		/// <summary>
		/// If just an EDD is needed. The protocol ID is required.
		/// </summary>
		[EnumMember]
		EDD = 1,
		/// <summary>
		/// If just an UIP is needed. The protocol ID is required.
		/// </summary>
		[EnumMember]
		UIP = 2,
		/// <summary>
		/// Used for packages with only one UIP catalog as root element.
		/// </summary>
		[EnumMember]
		UIPCatalog = 3,
		/// <summary>
		/// Used for images which are only one image and of the JPEG, GIF or PNG file format.
		/// </summary>
		[EnumMember]
		Image = 4,
		/// <summary>
		/// Used for documents which are only one document of the pdf, doc, docx, txt or rtf file format.
		/// </summary>
		[EnumMember]
		Document = 5,
		/// <summary>
		/// Used to override the communication parameters of the UIP passed to the UpDownloadManager
		/// </summary>
		[EnumMember]
		Protocol = 6,
        /// <summary>
        /// Used for UIP variants which are only one UIP variant element. FDT 2.0 specific.
        /// </summary>
        [EnumMember]
        UIPVariant = 7,
        /// <summary>
        /// Used specify protocol information. FDT 2.0 specific
        /// </summary>
        [EnumMember]
        ProtocolAttachment = 8,
        /// <summary>
        /// Used only for FDT 2.0. This format is to download the signature itself.
        /// </summary>
        [EnumMember]
        Signature = 9
    };

	#endregion
}
