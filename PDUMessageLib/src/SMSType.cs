namespace PDUMessageLib
{
    /// <summary>
    /// Specifies a sms message type.
    /// </summary>
    public enum SMSType
    {
        /// <summary>
        /// A single sms message, ie. can't contain more than 160 characters.
        /// </summary>
        Short,

        /// <summary>
        /// A multipart sms message.
        /// </summary>
        Long
    }
}
