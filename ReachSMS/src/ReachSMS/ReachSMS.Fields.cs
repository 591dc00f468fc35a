using System;
using System.Collections.Generic;
using System.IO;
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

        #region Fields
        /// <summary>
        /// Name of the table, and of each row element, in a saved group file.
        /// </summary>
        const string GROUPTABLENAME = "PhoneGroup";

        /// <summary>
        /// Folders for the group files and the saved sent grids; the code appends file names.
        /// </summary>
        string GroupDirPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "Groups") + Path.DirectorySeparatorChar;
        string SentDirPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "Sent") + Path.DirectorySeparatorChar;

        int nextOutboxRow, c1, previewRowIndex, remainingCount, sentCount, failCount, stopInd, msgEndInd, currentMessageIndex, runningWorkers;
        DateTime starttime, stoptime;
        string name = string.Empty;
        string val, strCSVFile, serial;
        bool bolColName;

        /// <summary>
        /// The delimiter and the table of the file being imported, shown in dataGridView_preView.
        /// </summary>
        string strFormat;
        System.Data.DataTable dtPreview;

        SerialPort port;
        List<SerialPort> portList = new List<SerialPort>();

        /// <summary>
        /// Port name to phone number: of the detected phones, and of the connected ones.
        /// </summary>
        Dictionary<string, string> PortPhoneMapper = new Dictionary<string, string>();
        Dictionary<string, string> ConnectedPhonePortMapper = new Dictionary<string, string>();

        FileStream fsInput, fsOutput;
        string strFileToEncrypt, strFileToDecrypt, txtDecFile;

        clsSMS objclsSMS = new clsSMS();
        clsSMS objclsSMSS = new clsSMS();
        SerialManager sm = new SerialManager();
        #endregion

        public ReachSMS()
        {
            InitializeComponent();
            cboPortName.Items.AddRange(SerialPort.GetPortNames());
        }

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
