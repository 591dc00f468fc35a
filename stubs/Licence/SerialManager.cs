// Stand-in for the maker's licence key device reader. The licensing is not rebuilt: this reader
// always reports that no key device is present, so the licence check in btnSendSMS_Click_1
// refuses. It makes no key and reads no registry.
using System;

namespace ReachSMS
{
    /// <summary>
    /// Reads the serial of the licence key device.
    /// </summary>
    public class SerialManager
    {
        public string GetSerial()
        {
            throw new InvalidOperationException("No licence key device is present.");
        }
    }
}
