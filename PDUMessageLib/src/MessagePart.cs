using System;

namespace PDUMessageLib
{
    /// <summary>
    /// Represents a part of a pdu message for cases whereby 
    /// the message is sent in multiple parts.
    /// </summary>
    public class MessagePart
    {
        #region LocalFields
        /// <summary>
        /// String message hold the message part sent.
        /// </summary>
        string message;

        /// <summary>
        /// Integer length holds the pdu message length for each message part sent.
        /// </summary>
        int length;
        #endregion

        /// <summary>
        /// The message part sent.
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// The pdu message length.
        /// </summary>
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
    }
}
