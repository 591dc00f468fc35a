using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PDUMessageLib
{
    /// <summary>
    /// Represent a pdu sms message.
    /// </summary>
    public class SMS
    {
        /// <summary>
        /// SMS's Character limit per part using UnicodeEncoding
        /// </summary>
        const int UCS2Limit = 66;

        /// <summary>
        /// SMS's Character limit per part using the default GSM alphabet.
        /// </summary>
        const int DefaultAlphabetLimit = 266;

        /// <summary>
        /// Offset adjustment for the Header byte.
        /// </summary>
        const int HeaderOffSet = 2;//one for the header, another for the first byte
        #region Local Fields

        /// <summary>
        /// String ServiceCenterNumber, shows the service center number from where the message was sent.
        /// </summary>
        protected string serviceCenterNumber;

        /// <summary>
        /// Reject Duplicated Messages.
        /// </summary>
        protected byte RejectDuplicates;

        /// <summary>
        /// Indicates the presence of a header.
        /// </summary>
        protected byte UserDataHeaderIndicator;

        /// <summary>
        /// Request that the service center send a message reception report.
        /// </summary>
        protected byte statusReportRequest;

        /// <summary>
        /// SMS message reference, should be assigned by the sender and must be unique between concurrent
        /// senders.
        /// </summary>
        protected int messageReference;

        /// <summary>
        /// The destination phone number.
        /// </summary>
        protected string destinationPhoneNumber;

        /// <summary>
        /// Byte ProtocolIdentifier, the pid.
        /// </summary>
        protected byte ProtocolIdentifier;

        /// <summary>
        /// Byte DataCodingSchema, sets the coding schema format for the PDU.
        /// </summary>
        protected byte dataCodingScheme;

        /// <summary>
        /// Byte ValidityPeriod, shows how long msg will remain at service center if
        /// the recieptient is not available.
        /// </summary>
        protected byte validityPeriod;

        /// <summary>
        /// Integer UserDataLength, specifies the length of the message..
        /// </summary>
        protected int UserDataLength;

        /// <summary>
        /// Byte MessageTypeIndicator.
        /// </summary>
        protected byte MessageTypeIndicator = 0x01;

        /// <summary>
        /// Validity period sub field.
        /// </summary>
        protected byte ValidityPeriodFormat = 0x10;

        /// <summary>
        /// The local message field.
        /// </summary>
        protected string message;

        /// <summary>
        /// Message type field.
        /// </summary>
        protected SMSType Type;

        /// <summary>
        /// Offset used to calculate the length of the message for data length indicator.
        /// </summary>
        protected int MessageLengthOffSet;        
        #endregion

        #region Public Fields

        /// <summary>
        /// ServiceCenterNumber get/set property.
        /// </summary>
        public string ServiceCenterNumber
        {
            get 
            { 
                return serviceCenterNumber; 
            }
            set
            {
                // The service centre length counts octets plus the type byte, so set this before
                // building any part, or MessageLengthOffSet stays zero.
                serviceCenterNumber = SMSUtil.EncodePhoneNumber(value, PhoneNumber.ServiceCenter);
                // The first two hex digits of the encoded number are its length field, read here
                // as decimal and doubled to count hex characters. Example: "07" becomes 14, so the
                // service centre block is skipped when the part length is worked out.
                MessageLengthOffSet = Convert.ToInt32(serviceCenterNumber.Substring(0, 2)) * 2;
            }
        }

        /// <summary>
        /// Property DestinationPhoneNumber get/set.
        /// </summary>
        public string DestinationPhoneNumber
        {
            get { return destinationPhoneNumber; }
            set { destinationPhoneNumber = SMSUtil.EncodePhoneNumber(value, PhoneNumber.DestinationNumber); }
        }

        /// <summary>
        /// Property StatusReport get/set.
        /// </summary>
        public MessageStatusReport StatusReport
        {
            get { return (MessageStatusReport)statusReportRequest; }
            set { statusReportRequest = (byte)value; }
        }

        /// <summary>
        /// Property MessageReference get/set.
        /// </summary>
        public int MessageReference
        {
            get { return messageReference; }
            set { messageReference = value; }
        }

        /// <summary>
        /// Property DataCodingScheme get/set
        /// </summary>
        public MessageCodingSchema DataCodingScheme
        {
            get { return (MessageCodingSchema)dataCodingScheme; }
            set { dataCodingScheme = (byte)value; }
        }

        /// <summary>
        /// Property SMSValidityPeriod get/set.
        /// </summary>
        public MessageValidityPeriod ValidityPeriod
        {
            get { return (MessageValidityPeriod)validityPeriod; }
            set { validityPeriod = (byte)value; }
        }


        /// <summary>
        /// Property Message get set.
        /// </summary>
        public string Message
        {
            get { return message; }
            set
            {
                // The coding scheme is read at assignment time, so DataCodingScheme must be set
                // before Message, or the text is encoded the other way.
                if (DataCodingScheme == MessageCodingSchema.UCS2)
                {
                    StringBuilder encodedMessage = new StringBuilder();

                    byte[] UnicodeValueArray = SMSUtil.EncodeUCS2(value);

                    foreach (byte b in UnicodeValueArray)
                        encodedMessage.Append(SMSUtil.ByteToHex(b, 2));

                    // Here UserDataLength is a byte count, so a UCS2 text of 3 characters gives 6.
                    UserDataLength = UnicodeValueArray.Length;

                    //if message text length goes above the Character limit
                    //set the type to long.
                    if (value.Length > UCS2Limit)
                        Type = SMSType.Long;
                    else
                        Type = SMSType.Short;

                    message = encodedMessage.ToString();
                }
                else//encode using default GSM Alphabet
                {
                    //max of 160 character come
                    UserDataLength = value.Length;
                    //so if message text length exceds 160
                    //its a long sms
                    if (UserDataLength > 160)
                        Type = SMSType.Long;
                    else
                        Type = SMSType.Short;
                    #region Original=>SeventBit
                    string result = string.Empty;


                    int charValue = 0;

                    #region Convert Text to byte

                    foreach (char ch in value)
                    {
                        // Only the low 7 bits are kept, so a character above 127 still takes
                        // exactly 7 binary digits.
                        charValue = Convert.ToInt32(ch) & 0x7F;//represent the byte

                        string sevenBit = Convert.ToString(charValue, 2);

                        //little bit magic to pad it to 7
                        //bits if the byte does not come out to be 7 bits
                        while (sevenBit.Length != 7 && sevenBit.Length < 7)
                        {
                            sevenBit = sevenBit.Insert(0, "0");
                        }

                        // Each new character goes in front, so the first character ends up in the
                        // lowest bits of the bit string.
                        result = sevenBit + result;
                    }
                    #endregion

                    #region Use left shifting padding to get eight bits and reverse byte.
                    //here the magic starts
                    //after getting the byte value of the character,
                    //left shifting is done to convert to 8 bits
                    int numberOfShifts = result.Length % 8;

                    if (numberOfShifts != 0)
                    {
                        numberOfShifts = 8 - numberOfShifts;
                    }

                    //shift it the left using padding
                    for (int i = 0; i < numberOfShifts; i++)
                    {
                        result = result.Insert(0, "0");
                    }
                    #endregion

                    #region Convert and populate messageycontent field
                    string finalResult = string.Empty;

                    //get the shifted bits and convert to hex
                    for (int i = 1; i < result.Length; i += 8)
                    {
                        //e.g 10111101
                        string eightBits = result.Substring(i - 1, 8);
                        int eightBitValue = Convert.ToInt32(eightBits, 2);
                        // Each octet is prepended, so the octet holding the first character comes
                        // out first in the hex text.
                        finalResult = SMSUtil.IntToHex(eightBitValue, 2) + finalResult;
                    }

                    message = finalResult.ToUpper();
                    #endregion
                    #endregion
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets the actual formatted PDU Message.
        /// </summary>
        /// <param name="MessagePartList">
        /// A list containing MessagePart objects, useful for multipart messages
        /// </param>
        public void GetPDUMessage(ref List<MessagePart> MessagePartList)
        {
            //generate PDU sms
            //if message is short then we generate a single PDU
            //otherwise we generate multipart PDUs
            if (Type == SMSType.Short)
                GetShortPDUMessage(ref MessagePartList);
            // Both tests run in turn; Type only changes when Message is set, so exactly one branch
            // runs.
            if (Type == SMSType.Long)
                GetLongPDUMessage(ref MessagePartList);
        }
        #endregion

        #region Private methods
        #region Long Message processing
        private void GetLongPDUMessage(ref List<MessagePart> MessagePartList)
        {
            int lastPartIndex = 0;
            if (DataCodingScheme == MessageCodingSchema.UCS2)
            {
                // Four hex characters per UCS2 character. This is the index of the last part, so
                // the loop below runs it inclusively. Example: 140 characters give 140 / 66 = 2,
                // remainder not zero, so parts 0 to 2.
                lastPartIndex = (Message.Length / 4) / UCS2Limit - Convert.ToInt32((Message.Length / 4) % UCS2Limit == 0);
            }
            else
            {
                // Here the count is taken over hex characters of the packed text, not over source
                // characters.
                lastPartIndex = (Message.Length) / (DefaultAlphabetLimit) - Convert.ToInt32((Message.Length) % (DefaultAlphabetLimit) == 0);
            }

            //we need to set this for long messages
            UserDataHeaderIndicator = 0x40;

            // A fresh seed on every call gives each long message its own concatenation reference.
            Random random = new Random(Guid.NewGuid().GetHashCode());

            int currentMessageID = random.Next(65536);
            string currentPartialMessage = string.Empty;

            //Multipart messages prove to be tricky, because there might be problem with how some
            //telecom operators decipher the messages. The counter 'i' below like it has the
            //start it at it at 0, but because i is also for the counting of multiple parts of
            //the message, the 0 will end up being a 1
            for (int i = 0; i <= lastPartIndex; i++)
            {
                if (DataCodingScheme == MessageCodingSchema.UCS2)
                {
                    // Every part but the last takes a full slice; the last takes whatever remains.
                    if (i < lastPartIndex)
                        currentPartialMessage = Message.Substring(i * UCS2Limit * 4, UCS2Limit * 4);
                    else
                        currentPartialMessage = Message.Substring(i * UCS2Limit * 4);

                }
                else//default GSM Alphabet
                {
                    if (i < lastPartIndex)
                        currentPartialMessage = Message.Substring(i * (DefaultAlphabetLimit / 2) * 2, DefaultAlphabetLimit);
                    else
                        currentPartialMessage = Message.Substring(i * (DefaultAlphabetLimit / 2) * 2);
                }

                // Each part repeats the full header ahead of its own user data header and slice.
                MessagePart msgPart = new MessagePart();
                StringBuilder sb = new StringBuilder();

                // ServiceCenterNumber
                sb.Append(this.ServiceCenterNumber);

                // First Octet
                sb.Append(GetFirstOctet());

                // Message Reference
                sb.Append(SMSUtil.IntToHex(this.MessageReference, 2));

                // Destination Number
                sb.Append(this.DestinationPhoneNumber);

                // PID
                sb.Append(SMSUtil.ByteToHex(this.ProtocolIdentifier, 2));

                // Data Coding Scheme
                sb.Append(SMSUtil.ByteToHex((byte)this.DataCodingScheme, 2));

                // Validity Period
                sb.Append(SMSUtil.ByteToHex((byte)this.ValidityPeriod, 2));

                // User Data Length
                int UDLength = 0;
                if (DataCodingScheme == MessageCodingSchema.UCS2)
                {
                    // Slice octets plus the six octets of the concatenation header from its length
                    // byte onward, plus one more.
                    UDLength = currentPartialMessage.Length / 2 + 6 + 1;//6 for the header the 1 for the number of part, so that we can put the part number at the end
                }
                else
                {
                    // Eight septets for the header, then the part's own characters: 152 (266 hex
                    // characters) in a full part, what remains of UserDataLength in the last.
                    UDLength = 8 + Math.Min(DefaultAlphabetLimit * 4 / 7, UserDataLength - i * (DefaultAlphabetLimit * 4 / 7));
                }
                sb.Append(SMSUtil.IntToHex(UDLength, 2));

                // User Data Headers Info element
                sb.Append("060804");

                // Message Reference
                sb.Append(SMSUtil.IntToHex(currentMessageID, 4));

                // User Data Headers Info element
                sb.Append(SMSUtil.IntToHex(lastPartIndex + 1, 2));

                // User Data Headers Info element
                sb.Append(SMSUtil.IntToHex(i + 1, 2));

                // Message
                sb.Append(currentPartialMessage);

                msgPart.Message = sb.ToString().ToUpper();
                // Octets after the service centre block and the leading byte, the count a modem
                // send command expects.
                msgPart.Length = (msgPart.Message.Length - MessageLengthOffSet - HeaderOffSet) / 2;
                MessagePartList.Add(msgPart);
            }
        }
        #endregion

        #region Short Message processing
        /// <summary>
        /// Builds one PDU with no user data header, using the whole encoded Message.
        /// </summary>
        private void GetShortPDUMessage(ref List<MessagePart> MessagePartList)
        {
            MessagePart msgPart = new MessagePart();
            StringBuilder sb = new StringBuilder();

            // No user data header, even when a long message built before set the flag.
            UserDataHeaderIndicator = 0x00;

            // ServiceCenterNumber
            sb.Append(this.ServiceCenterNumber);

            // First Octet
            sb.Append(GetFirstOctet());

            // Message Reference
            sb.Append(SMSUtil.IntToHex(this.MessageReference, 2));

            // Destination Number
            sb.Append(this.DestinationPhoneNumber);

            // PID
            sb.Append(SMSUtil.ByteToHex(this.ProtocolIdentifier, 2));

            // Data Coding Scheme
            sb.Append(SMSUtil.ByteToHex((byte)this.DataCodingScheme, 2));

            // Validity Period
            sb.Append(SMSUtil.ByteToHex((byte)this.ValidityPeriod, 2));

            // User Data Length
            sb.Append(SMSUtil.IntToHex(this.UserDataLength, 2));

            // Message
            sb.Append(this.Message);

            msgPart.Message = sb.ToString().ToUpper();

            // Same length rule as for long parts: octets after the service centre block.
            msgPart.Length = (msgPart.Message.Length - MessageLengthOffSet - HeaderOffSet) / 2;
            MessagePartList.Add(msgPart);
        }
        #endregion

        #region Helper Methods
        private string GetFirstOctet()
        {
            // The flags occupy separate bits, so adding them equals OR-ing them. Example: 0x01 +
            // 0x10 + 0x20 + 0x40 = 0x71.
            byte packTogether = (byte)(
                               this.MessageTypeIndicator +
                               this.ValidityPeriodFormat +
                               this.statusReportRequest +
                               this.UserDataHeaderIndicator);

            return SMSUtil.ByteToHex(packTogether, 2);
        }

        #endregion
        #endregion
    }

}
