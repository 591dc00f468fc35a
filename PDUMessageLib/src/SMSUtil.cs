using System;
using System.Collections.Generic;
using System.Text;

namespace PDUMessageLib
{
    /// <summary>
    /// Contains some utility methods that are applicable in the process of
    /// building a pdu message.
    /// </summary>
    public class SMSUtil
    {
        /// <summary>
        /// Encodes a phone number for the generation of pdu message.
        /// </summary>
        /// <param name="phoneNumber">
        /// The number to be encode.
        /// </param>
        /// <param name="type">
        /// The type of number specified in a pdu message, this is used in the
        /// calculation of the serice center's number length portion.
        /// </param>
        /// <returns>
        /// The encoded phone number.They are usually the standard +XX XXX XXX XXXX or 
        /// 0XXX XXX XXXX depending on where the mobile device is.
        /// </returns>
        public static string EncodePhoneNumber(string phoneNumber, PhoneNumber type)
        {
            //get the number if its number fmat
            bool IsInterNationalFormat = phoneNumber.StartsWith("+");
            string PhoneNumberTypeIdentifier;

            // A leading plus selects the international type code; the plus itself is not encoded.
            if (IsInterNationalFormat)
            {
                //remove the plus
                phoneNumber = phoneNumber.Remove(0, 1);
                PhoneNumberTypeIdentifier = "91";
            }
            else
            {
                PhoneNumberTypeIdentifier = "81";
            }

            //pad 'F' if number has odd number of totalChars
            if (phoneNumber.Length % 2 == 1)
            {
                phoneNumber = phoneNumber.PadRight(phoneNumber.Length + 1, 'F');
            }

            //reverse the cotets to make label with 
            //length indicator and the rest of the body
            phoneNumber = ReverseBits(phoneNumber);

            int phoneNumberIndicator;

            // The service centre length counts octets plus the type byte; the destination length
            // counts digits, without the F filler.
            if (type == PhoneNumber.ServiceCenter)
                phoneNumberIndicator = phoneNumber.Length / 2 + 1; //length indicator
            else
                phoneNumberIndicator = phoneNumber.Replace("F", "").Length;

            // Example: "+1234" becomes "1234", swapped to "2143"; as a destination it gives "04" +
            // "91" + "2143".
            string phoneNumberLength = SMSUtil.IntToHex(phoneNumberIndicator, 2) + PhoneNumberTypeIdentifier;
            return phoneNumberLength + phoneNumber;
        }

        /// <summary>
        /// Converts an integer to the hex string format.
        /// </summary>
        /// <param name="value">
        /// The value to operate on.
        /// </param>
        /// <param name="type">The expected number of characters.</param>
        /// <returns>The hex string representation of the contents.</returns>
        public static string IntToHex(int value, int type)
        {
            // Output is lowercase and only padded, never cut; a value wider than the given width
            // yields more characters.
            return Convert.ToString(value, 16).PadLeft(type, '0');
        }

        /// <summary>
        /// Converts a byte to the hex string format.
        /// </summary>
        /// <param name="value">The value to operate on.</param>
        /// <param name="type">The expected number of characters.</param>
        /// <returns>The hex string representation of the contents.</returns>
        public static string ByteToHex(byte value, int type)
        {
            return Convert.ToString(value, 16).PadLeft(type, '0');
        }

        /// <summary>
        /// Gets the equilvalent unicode representation of a string
        /// </summary>
        /// <param name="value">
        /// The string to operate with.
        /// </param>
        /// <returns>
        /// The equivalent unicode string.
        /// </returns>
        public static byte[] EncodeUCS2(string value)
        {
            // Big-endian UTF-16, two bytes per UTF-16 code unit, so a surrogate pair takes four
            // bytes.
            return Encoding.BigEndianUnicode.GetBytes(value);
        }

        /// <summary>
        /// Performs bit reversal on a string that as its contents a string of numbers.
        /// </summary>
        /// <param name="source">
        /// The string of numbers to to perform bit reversal on.
        /// </param>
        /// <returns></returns>
        public static string ReverseBits(string source)
        {
            return ReverseBits(source, source.Length);
        }

        /// <summary>
        /// Reverses the bits in a string vales.
        /// </summary>
        /// <param name="source">
        /// The string to be Reversed.
        /// </param>
        /// <param name="length">
        /// The length of the source string argument.
        /// </param>
        /// <returns>
        /// The Reversed string.
        /// </returns>
        public static string ReverseBits(string source, int length)
        {
            string result = string.Empty;
            for (int i = 0; i < length; ++i)
            {
                // Swaps each pair of characters. Example: "1234" becomes "2143". An odd length
                // leaves the last character in place.
                result = result.Insert(i % 2 == 0 ? i : i - 1, source[i].ToString());
            }
            return result;
        }
    }
}
