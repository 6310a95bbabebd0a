using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.UpDownload
{
    /// <summary>
    /// The parameters of a dialog requested by the server DTM.
    /// </summary>
    [DataContract]
    public class DialogRequest
    {
    }
}
