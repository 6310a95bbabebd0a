namespace uDTM.DataTypes
{
    /// <summary>
    /// Names of the FDT instance data set states that DtmInfo.DtmDataState holds.
    /// </summary>
    public static class DtmDataState
    {
        public const string AllDataLoaded = "allDataLoaded";
    }
}
