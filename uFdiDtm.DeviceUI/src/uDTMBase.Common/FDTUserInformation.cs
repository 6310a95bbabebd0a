namespace uDTMBase.Common
{
    /// <summary>
    /// FDT user information of the current user.
    /// </summary>
    public class FDTUserInformation
    {
        public FdtUserLevel UserLevel { get; set; }
    }
}
