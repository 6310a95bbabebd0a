namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// Severity tests on a StatusCode.
    /// </summary>
    public static class StatusCodeExtensions
    {
        /// <summary>
        /// Good when the two severity bits are 00.
        /// </summary>
        public static bool IsGood(this StatusCode statusCode)
        {
            return ((uint)statusCode & 0xC0000000) == 0;
        }
    }
}
