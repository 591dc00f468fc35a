using System;
using System.IO.Ports;

namespace ReachSMS
{
    /// <summary>
    /// Opens and closes the phones' serial ports, asks a phone for its own number and sends an SMS
    /// through it.
    /// </summary>
    public class clsSMS
    {
        public SerialPort OpenPort(string portName, int baudRate, int dataBits, int readTimeout, int writeTimeout)
        {
            SerialPort port = new SerialPort();
            port.PortName = portName;
            port.BaudRate = baudRate;
            port.DataBits = dataBits;
            port.StopBits = StopBits.One;
            port.Parity = Parity.None;
            port.ReadTimeout = readTimeout;
            port.WriteTimeout = writeTimeout;
            port.Open();
            port.DtrEnable = true;
            port.RtsEnable = true;
            return port;
        }

        /// <summary>
        /// A null port, or one that is not open, is left as it is.
        /// </summary>
        public void ClosePort(SerialPort port)
        {
            if (port != null && port.IsOpen)
            {
                port.Close();
            }
        }

        /// <summary>
        /// Asks the phone for its own number (AT+CNUM) and returns the reply up to its OK. Throws a
        /// TimeoutException when no OK comes within the port's read timeout.
        /// </summary>
        public string GetPhoneNumber(SerialPort port)
        {
            port.DiscardInBuffer();
            port.Write("AT+CNUM\r");
            return port.ReadTo("\r\nOK");
        }

        public bool sendMsg(SerialPort port, string PhoneNo, ref string Message)
        {
            return new PDUSMS(port).sendMsg(port, PhoneNo, ref Message);
        }
    }
}
