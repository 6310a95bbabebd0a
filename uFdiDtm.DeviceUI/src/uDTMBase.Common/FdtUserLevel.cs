namespace uDTMBase.Common
{
    /// <summary>
    /// FDT user levels. The names are what ToString gives and the status bar maps.
    /// </summary>
    public enum FdtUserLevel
    {
        observer,
        @operator,
        maintenance,
        planningEngineer,
        Administrator
    }
}
