// Stand-in GSM phone (a device, not a rebuild of one). It opens a pseudo-terminal, links it under
// the name given (for example /dev/ttyUSB90, a name that Mono's SerialPort.GetPortNames lists) and
// answers the few AT commands that ReachSMS sends, in PDU mode. Each SMS it is handed is decoded
// and printed on standard output, one line per part. Mono's SerialPort opens the link only with
// the ttyline shim preloaded (stubs/ttyline).
//
// Usage: mono GsmPhone.exe <link> <own-number> <service-centre>
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace GsmPhone
{
    public static class Program
    {
        #region Native calls
        const int O_RDWR = 0x2;
        const int O_NOCTTY = 0x100;

        [DllImport("libc", SetLastError = true)]
        static extern int posix_openpt(int flags);

        [DllImport("libc", SetLastError = true)]
        static extern int grantpt(int fd);

        [DllImport("libc", SetLastError = true)]
        static extern int unlockpt(int fd);

        [DllImport("libc", SetLastError = true)]
        static extern IntPtr ptsname(int fd);

        [DllImport("libc", SetLastError = true)]
        static extern int open(string path, int flags);

        [DllImport("libc", SetLastError = true)]
        static extern IntPtr read(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        static extern int symlink(string target, string link);

        [DllImport("libc", SetLastError = true)]
        static extern int tcgetattr(int fd, byte[] termios);

        [DllImport("libc", SetLastError = true)]
        static extern int tcsetattr(int fd, int action, byte[] termios);

        [DllImport("libc")]
        static extern void cfmakeraw(byte[] termios);
        #endregion

        static int master;
        static string ownNumber;
        static string serviceCentre;
        static int messageReference;

        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: GsmPhone <link> <own-number> <service-centre>");
                return 2;
            }
            ownNumber = args[1];
            serviceCentre = args[2];

            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                Console.Error.WriteLine("GsmPhone: no pseudo-terminal (errno " + Marshal.GetLastWin32Error() + ")");
                return 1;
            }
            string slave = Marshal.PtrToStringAnsi(ptsname(master));

            // The phone keeps its own end of the line open, so the master stays readable while the
            // program closes and reopens the port. The line starts raw, as a serial line does.
            int slaveFd = open(slave, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(slaveFd, termios);
            cfmakeraw(termios);
            tcsetattr(slaveFd, 0, termios);

            File.Delete(args[0]);
            if (symlink(slave, args[0]) != 0)
            {
                Console.Error.WriteLine("GsmPhone: cannot link " + args[0] + " (errno " + Marshal.GetLastWin32Error() + ")");
                return 1;
            }
            Console.WriteLine("GsmPhone " + ownNumber + " ready on " + args[0]);
            Run();
            return 0;
        }

        /// <summary>
        /// Reads the line byte by byte. A command ends at CR and is echoed with its answer; empty
        /// lines are ignored. After AT+CMGS the text up to Ctrl-Z is taken as the PDU.
        /// </summary>
        static void Run()
        {
            StringBuilder line = new StringBuilder();
            int pduLength = -1;
            byte[] buffer = new byte[4096];

            while (true)
            {
                int count = (int)read(master, buffer, (IntPtr)buffer.Length);
                if (count <= 0)
                {
                    System.Threading.Thread.Sleep(50);
                    continue;
                }
                for (int i = 0; i < count; i++)
                {
                    char c = (char)buffer[i];
                    if (pduLength >= 0)
                    {
                        if (c == (char)26)
                        {
                            Reply(line + SubmitPdu(line.ToString(), pduLength));
                            line.Length = 0;
                            pduLength = -1;
                        }
                        else if (c != '\r' && c != '\n')
                        {
                            line.Append(c);
                        }
                    }
                    else if (c == '\r')
                    {
                        string command = line.ToString().Trim();
                        line.Length = 0;
                        if (command.Length > 0)
                        {
                            Reply(command + "\r" + Answer(command, ref pduLength));
                        }
                    }
                    else if (c != '\n')
                    {
                        line.Append(c);
                    }
                }
            }
        }

        static void Reply(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            write(master, bytes, (IntPtr)bytes.Length);
        }

        static string Answer(string command, ref int pduLength)
        {
            string upper = command.ToUpperInvariant();
            int length;
            if (upper == "AT+CNUM")
            {
                return "\r\n+CNUM=\"" + ownNumber + "\"\r\n\r\nOK\r\n";
            }
            if (upper == "AT+CSCA?")
            {
                return "\r\n+CSCA: \"" + serviceCentre + "\",145\r\n\r\nOK\r\n";
            }
            if (upper.StartsWith("AT+CMMS=") || upper == "AT+CMGF=0")
            {
                return "\r\nOK\r\n";
            }
            if (upper.StartsWith("AT+CMGS=") && int.TryParse(upper.Substring(8), out length))
            {
                pduLength = length;
                return "\r\n> ";
            }
            return "\r\nERROR\r\n";
        }

        static string SubmitPdu(string pdu, int length)
        {
            try
            {
                Console.WriteLine(DecodeSubmit(pdu, length));
                messageReference = (messageReference + 1) % 256;
                return "\r\n+CMGS: " + messageReference + "\r\n\r\nOK\r\n";
            }
            catch (Exception ex)
            {
                Console.WriteLine("Rejected PDU " + pdu + ": " + ex.Message);
                return "\r\n+CMS ERROR: 304\r\n";
            }
        }

        /// <summary>
        /// Decodes an SMS-SUBMIT PDU whose part after the service centre block must be length
        /// octets long, into "SMS to number [part i/n]: text".
        /// </summary>
        static string DecodeSubmit(string pdu, int length)
        {
            byte[] octets = new byte[pdu.Length / 2];
            if (pdu.Length % 2 != 0)
            {
                throw new FormatException("odd number of hex digits");
            }
            for (int i = 0; i < octets.Length; i++)
            {
                octets[i] = Convert.ToByte(pdu.Substring(i * 2, 2), 16);
            }
            int index = 1 + octets[0];
            if (octets.Length - index != length)
            {
                throw new FormatException("AT+CMGS=" + length + " but " + (octets.Length - index) + " octets follow the service centre");
            }
            byte firstOctet = octets[index++];
            if ((firstOctet & 0x03) != 0x01)
            {
                throw new FormatException("not an SMS-SUBMIT");
            }
            index++;

            int digits = octets[index++];
            string number = octets[index++] == 0x91 ? "+" : "";
            StringBuilder semiOctets = new StringBuilder();
            for (int i = 0; i < (digits + 1) / 2; i++)
            {
                semiOctets.Append((octets[index] & 0x0F).ToString("X")).Append((octets[index] >> 4).ToString("X"));
                index++;
            }
            number += semiOctets.ToString(0, digits).TrimEnd('F');

            index++;
            byte dataCodingScheme = octets[index++];
            int validityPeriodFormat = (firstOctet >> 3) & 0x03;
            index += validityPeriodFormat == 0 ? 0 : validityPeriodFormat == 2 ? 1 : 7;
            int userDataLength = octets[index++];
            int userDataOctets = octets.Length - index;

            int headerOctets = 0;
            string part = "";
            if ((firstOctet & 0x40) != 0)
            {
                headerOctets = octets[index] + 1;
                for (int ie = index + 1; ie < index + headerOctets; ie += 2 + octets[ie + 1])
                {
                    int referenceOctets = octets[ie] == 0x08 ? 2 : 1;
                    if (octets[ie] == 0x00 || octets[ie] == 0x08)
                    {
                        part = " [part " + octets[ie + 3 + referenceOctets] + "/" + octets[ie + 2 + referenceOctets] + "]";
                    }
                }
            }

            StringBuilder text = new StringBuilder();
            if (dataCodingScheme == 0x08)
            {
                if (userDataOctets != userDataLength)
                {
                    throw new FormatException("UDL " + userDataLength + " but " + userDataOctets + " octets of user data");
                }
                text.Append(Encoding.BigEndianUnicode.GetString(octets, index + headerOctets, userDataLength - headerOctets));
            }
            else if (dataCodingScheme == 0x00)
            {
                if (userDataOctets != (userDataLength * 7 + 7) / 8)
                {
                    throw new FormatException("UDL " + userDataLength + " septets but " + userDataOctets + " octets of user data");
                }
                // Septets are packed from bit 0 on; those that the header and its fill bits take
                // are skipped.
                for (int septet = (headerOctets * 8 + 6) / 7; septet < userDataLength; septet++)
                {
                    int bit = septet * 7;
                    int value = octets[index + bit / 8] >> (bit % 8);
                    if (bit % 8 > 1)
                    {
                        value |= octets[index + bit / 8 + 1] << (8 - bit % 8);
                    }
                    text.Append((char)(value & 0x7F));
                }
            }
            else
            {
                throw new FormatException("data coding scheme " + dataCodingScheme + " not supported");
            }
            return "SMS to " + number + part + ": " + text;
        }
    }
}
