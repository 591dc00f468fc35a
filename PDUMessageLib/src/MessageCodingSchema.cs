namespace PDUMessageLib
{
    /// <summary>
    /// Specifies the data ciding schema to be used in encoding the sms message.
    /// </summary>
    public enum MessageCodingSchema
    {
        /// <summary>
        /// Use the GSM default alphabet.
        /// </summary>
        DefaultAlphabet = 0x00,

        /// <summary>
        /// Use unicode 2.
        /// </summary>
        UCS2 = 0x08
    }   
}
