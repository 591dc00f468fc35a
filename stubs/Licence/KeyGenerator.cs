// Stand-in for the maker's licence key generator. The licensing is not rebuilt: it always refuses
// and makes no key.
using System;

namespace ReachSMS
{
    /// <summary>
    /// Makes the activation key for a key device's serial.
    /// </summary>
    public class KeyGenerator
    {
        public long GenerateKey(string serial)
        {
            throw new InvalidOperationException("No activation key can be made without the licence key device.");
        }
    }
}
