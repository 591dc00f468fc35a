namespace PDUMessageLib
{
    /// <summary>
    /// Specifies the type of number.
    /// </summary>
    public enum PhoneNumber
    {
        /// <summary>
        /// Specify the service center's number.
        /// </summary>
        ServiceCenter,

        /// <summary>
        /// Specify the destination number.
        /// </summary>
        DestinationNumber,

        /// <summary>
        /// Specify the host/sender's number.
        /// </summary>
        HostNumber
    }
}
