using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Office.Interop.Excel;
using System.Data.OleDb;
using System.Net.Sockets;
using Dolinay;
using System.Management;

namespace ReachSMS
{
    public partial class ReachSMS : Form
    {
         public delegate void AsyncSendFinished();
        /// <summary>
        /// Signature for reporting one row's status along with the port that sent it.
        /// </summary>
        public delegate void AsyncPopulateRow(int rowId, SerialPort sendingPort, string Status);
        public delegate void AsyncPopulateOutBoxGrid(int position);

        /// <summary>
        /// Values start at 1, so a default (zero) CryptoAction matches neither member.
        /// </summary>
        enum CryptoAction
        {
            ActionEncrypt = 1,
            ActionDecrypt = 2
        }
    }
}
