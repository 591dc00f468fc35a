namespace PDUMessageLib
{
    /// <summary>
    /// Specifies whether to request a message delivery report.
    /// </summary>
    public enum MessageStatusReport
    {
        /// <summary>
        /// Request a message delivery report.
        /// </summary>
        Yes = 0x20,

        /// <summary>
        /// Don't request a message delivery report.
        /// </summary>
        No = 0x00
    }    
}
