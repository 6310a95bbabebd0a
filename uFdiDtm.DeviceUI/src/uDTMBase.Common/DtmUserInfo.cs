namespace uDTMBase.Common
{
    /// <summary>
    /// The user the frame reports to the DTM.
    /// </summary>
    public class DtmUserInfo
    {
        public FDTUserInformation FDTUserInformation { get; set; }
    }
}
