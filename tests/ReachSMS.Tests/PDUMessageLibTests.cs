/*
 * Builds SMS-SUBMIT PDUs through PDUMessageLib's SMS class and pins their hex: exact bytes for
 * short messages, the user data header of split messages, number encoding and validity values.
 * Parts fixes every field but the coding, text and destination, so all expected hex shares one
 * prefix. Decode sends each part through the receiving phone's decoder, so round-trip tests check
 * the text that comes back as well as the bytes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PDUMessageLib;
using Xunit;

namespace ReachSMS.Tests
{
    /// <summary>
    /// PDUMessageLib's PDUs and their rules: 7-bit and UCS2 coding, the long-message split and the
    /// number encoding.
    /// </summary>
    public class PDUMessageLibTests
    {
        /// <summary>
        /// The service centre is fixed, so every PDU starts with the same 16 hex digits,
        /// "07915155990900F0". Later offsets count from there.
        /// </summary>
        static List<MessagePart> Parts(MessageCodingSchema coding, string text, string number = "+15550001111")
        {
            SMS sms = new SMS();
            sms.DataCodingScheme = coding;
            sms.ServiceCenterNumber = "+15559990000";
            sms.DestinationPhoneNumber = number;
            sms.ValidityPeriod = MessageValidityPeriod.Maximum;
            sms.Message = text;
            List<MessagePart> parts = new List<MessagePart>();
            // GetPDUMessage fills the list passed by ref with one MessagePart per PDU.
            sms.GetPDUMessage(ref parts);
            return parts;
        }

        /// <summary>
        /// The stand-in phone's decoder: it checks the AT+CMGS length and the user data length.
        /// </summary>
        static string Decode(MessagePart part)
        {
            // DecodeSubmit is private and static, so it is reached by reflection and given the hex
            // and the length that AT+CMGS would get.
            return (string)typeof(GsmPhone.Program).GetMethod("DecodeSubmit", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { part.Message, part.Length });
        }

        [Theory]
        [InlineData(MessageCodingSchema.DefaultAlphabet, 160, 1)]
        [InlineData(MessageCodingSchema.DefaultAlphabet, 311, 3)]
        [InlineData(MessageCodingSchema.UCS2, 66, 1)]
        [InlineData(MessageCodingSchema.UCS2, 140, 3)]
        public void APhoneDecodesEachPartBackToTheText(MessageCodingSchema coding, int length, int count)
        {
            // The UCS2 text cycles through 32 Cyrillic letters from U+0410, which the 7-bit
            // alphabet cannot hold. The 7-bit text cycles a to z.
            string text = new string(Enumerable.Range(0, length).Select(i => (char)(coding == MessageCodingSchema.UCS2 ? 0x410 + i % 32 : 'a' + i % 26)).ToArray());
            List<string> decoded = Parts(coding, text).Select(Decode).ToList();

            Assert.Equal(count, decoded.Count);
            // Each decoded line carries this prefix, with a part marker only for split messages.
            // Stripping it and joining the parts must rebuild the text.
            string prefix = "SMS to +15550001111" + (count > 1 ? " [part {0}/" + count + "]: " : ": ");
            Assert.Equal(text, string.Concat(decoded.Select((line, i) => line.Substring(string.Format(prefix, i + 1).Length))));
        }

        [Fact]
        public void ShortMessagesPackSevenBitTextOrCarryUcs2()
        {
            // 0A is ten septets, packed into nine octets: the last 18 hex digits.
            Assert.Equal("07915155990900F011000B915155001011F10000FF0AE8329BFD4697D9EC37", Parts(MessageCodingSchema.DefaultAlphabet, "hellohello").Single().Message);
            Assert.EndsWith(" au lait", Decode(Parts(MessageCodingSchema.DefaultAlphabet, "caf\u00e9 au lait").Single()));
            MessagePart ucs2 = Parts(MessageCodingSchema.UCS2, "Hi\u0416").Single();
            // DCS 08 marks UCS2, and UDL 06 is three characters at two octets each.
            Assert.Equal("07915155990900F011000B915155001011F10008FF0600480069" + "0416", ucs2.Message);
            // The length leaves out the 8 service-centre octets: 56 hex digits minus 16, halved,
            // is 20.
            Assert.Equal(20, ucs2.Length);
        }

        [Fact]
        public void LongMessagesSplitWithAConcatenationHeaderAndTheirOwnLengths()
        {
            List<MessagePart> sevenBit = Parts(MessageCodingSchema.DefaultAlphabet, new string('x', 167));
            List<MessagePart> ucs2 = Parts(MessageCodingSchema.UCS2, new string('x', 70));
            // Destination, PID, DCS and VP come to 22 hex digits. They sit after the service
            // centre and the first octet and reference (20 digits), so the UDL starts at 42.
            string header = "0B915155001011F10000FF";

            // A0 is 160 septets: 8 for the seven-octet header plus 152 characters. 17 is 23: 8
            // plus 15. 152 + 15 = 167.
            Assert.Equal(new[] { "A0", "17" }, sevenBit.Select(part => part.Message.Substring(20 + header.Length, 2)));
            // 8B is 139 octets: 7 header octets plus 132, or 66 characters. 0F is 15: 7 plus 4
            // characters. 66 + 4 = 70.
            Assert.Equal(new[] { "8B", "0F" }, ucs2.Select(part => part.Message.Substring(20 + header.Length, 2)));
            // Another message of the same text gets its own concatenation reference.
            Assert.NotEqual(sevenBit[0].Message, Parts(MessageCodingSchema.DefaultAlphabet, new string('x', 167))[0].Message);
            foreach (List<MessagePart> parts in new[] { sevenBit, ucs2 })
            {
                // First octet 51 is 11 with the 0x40 user-data-header bit set.
                Assert.All(parts, part => Assert.Equal("51", part.Message.Substring(16, 2)));
                // Each read is four hex digits: the total part count 02, then the part's own
                // number.
                Assert.Equal(new[] { "0201", "0202" }, parts.Select(part => part.Message.Substring(20 + header.Length + 12, 4)));
                // The four digits before them are the two-octet reference, and all parts of one
                // message share it.
                Assert.Single(parts.Select(part => part.Message.Substring(20 + header.Length + 8, 4)).Distinct());
                // Each part's length counts its own octets after the service-centre prefix.
                Assert.All(parts, part => Assert.Equal((part.Message.Length - 16) / 2, part.Length));
            }
        }

        [Fact]
        public void AShortMessageAfterALongOneHasNoHeaderBit()
        {
            SMS sms = new SMS();
            sms.ServiceCenterNumber = "+15559990000";
            sms.DestinationPhoneNumber = "+15550001111";
            List<MessagePart> parts = new List<MessagePart>();
            sms.Message = new string('x', 200);
            sms.GetPDUMessage(ref parts);
            parts.Clear();
            sms.Message = "short";
            sms.GetPDUMessage(ref parts);

            // 11 shows the header bit from the split message did not carry over to the next one.
            Assert.Equal("11", parts.Single().Message.Substring(16, 2));
        }

        /// <summary>
        /// GSM 03.40's relative validity: (VP + 1) x 5 min up to 143, then 12 h + (VP - 143) x 30
        /// min up to 167, then (VP - 166) days.
        /// </summary>
        [Fact]
        public void ValidityPeriodsEncodeTheDurationsTheyAreNamedFor()
        {
            MessageValidityPeriod[] periods = { MessageValidityPeriod.OneHour, MessageValidityPeriod.ThreeHours, MessageValidityPeriod.SixHours, MessageValidityPeriod.TwelveHours, MessageValidityPeriod.OneDay, MessageValidityPeriod.OneWeek };
            // Worked values: 11 gives 12 × 5 = 60 min, 143 gives 12 h, 167 gives 12 + 24/2 = 24 h,
            // and 173 gives 7 days.
            Assert.Equal(new double[] { 1, 3, 6, 12, 24, 168 }, periods.Select(period => (int)period).Select(vp => vp <= 143 ? (vp + 1) * 5 / 60.0 : vp <= 167 ? 12 + (vp - 143) / 2.0 : (vp - 166) * 24));
        }

        [Fact]
        public void NumbersAreSwappedInPairsWithTheirTypeAndLength()
        {
            // 12 digits give length 0c, and + gives type 91. The digits are swapped in pairs: 12
            // becomes 21.
            Assert.Equal("0c91214365870921", SMSUtil.EncodePhoneNumber("+123456789012", PhoneNumber.DestinationNumber));
            // Without +, the type is 81.
            Assert.Equal("0a819011325476", SMSUtil.EncodePhoneNumber("0911234567", PhoneNumber.DestinationNumber));
            // An odd digit count pads the last pair with F, so 5 becomes F5.
            Assert.Equal("05812143F5", SMSUtil.EncodePhoneNumber("12345", PhoneNumber.DestinationNumber));
            // A service-centre length counts octets, not digits: the type octet plus six digit
            // octets is 07.
            Assert.Equal("07915155990900F0", SMSUtil.EncodePhoneNumber("+15559990000", PhoneNumber.ServiceCenter));
        }
    }
}
