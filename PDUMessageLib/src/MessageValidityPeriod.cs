namespace PDUMessageLib
{
    /// <summary>
    /// Specifies the validity period
    /// </summary>
    public enum MessageValidityPeriod
    {
        OneHour = 0x0B,
        ThreeHours = 0x23,
        SixHours = 0x47,
        TwelveHours = 0x8F,
        OneDay = 0xA7,
        OneWeek = 0xAD,

        /// <summary>
        /// Maximum SMS validity on the service center.
        /// </summary>
        Maximum = 0xFF
    }
}
