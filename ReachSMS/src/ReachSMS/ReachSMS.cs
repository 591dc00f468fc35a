/*
 * Event handlers for a Windows Forms bulk-SMS form. Phone numbers reach lstPhoneList in two ways:
 * from a delimited file, which also fills a preview grid, or from group files stored as DataTable
 * XML under GroupDirPath, and the list can be saved back as a group. The outbox step copies the
 * list into dataGridView3, one "Waiting" row per number, and can fill Parameter#n placeholders
 * from the preview rows. Sending starts one BackgroundWorker per port in portList. The workers
 * share currentMessageIndex, the counters and stopInd, update the grids on the form's thread, and
 * the last one to finish enables the buttons again. Helpers also derive a Rijndael key and IV from
 * a password, encrypt or decrypt files, and export the delivered log to Excel.
 */
using System;
using System.IO.Ports;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Reflection;
using System.ComponentModel;

namespace ReachSMS
{
	public partial class ReachSMS : System.Windows.Forms.Form
	{
        /// <summary>
        /// Saves the current phone list as a group: every number becomes a row of a one-column
        /// DataTable, which is written as XML to a file in GroupDirPath named by the user. With an
        /// empty list nothing is written.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (lstPhoneList.Items.Count > 0)
            {
                string strgroup_name = string.Empty;

                System.Data.DataTable dtgroup = new System.Data.DataTable(GROUPTABLENAME);

                dtgroup.Columns.Add("PhoneNumber");

                try
                {
                    // Each pass adds one row and fills row i, so row i always holds list item i.
                    for (int i = 0; i <= lstPhoneList.Items.Count - 1; i++)
                    {
                    dtgroup.Rows.Add();

                    dtgroup.Rows[i][0] = lstPhoneList.Items[i].ToString();
                    }

                    // An empty answer leaves strgroup_name empty. Cancelling the input box also
                    // gives an empty answer.
                    string strinput = Microsoft.VisualBasic.Interaction.InputBox("Enter a Group Name", "Bulk SMS Gateway", "", 10, 20);

                    if (strinput != string.Empty)
                    {
                    strgroup_name = strinput;
                    }
                    // The directory is created first, so the group file can be created in it.
                    if (!Directory.Exists(GroupDirPath))
                    {
                    Directory.CreateDirectory(GroupDirPath);
                    }
                    // The name is appended straight to GroupDirPath with no separator added, so
                    // GroupDirPath must already end in one for the file to land inside the folder.
                    string grouppath = GroupDirPath + strgroup_name;

                    // CreateText replaces any existing group with the same name. Disposing the
                    // writer flushes the XML to disk.
                    StreamWriter wr = File.CreateText(grouppath);
                    dtgroup.WriteXml(wr);
                    wr.Dispose();
                    MessageBox.Show("Contacts Added to Group " + strgroup_name + " successfully", "Created Group", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // The list is known to be non-empty here, so index 0 exists.
                    lstPhoneList.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show("No Phone Numbers Available", "No Phone Number", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens the file dialog in the current folder. When a file is picked, the path is split
        /// into its folder (txtCSVFolderPath) and its bare name (val), and both text boxes are what
        /// the import later combines again.
        /// </summary>
        private void btnOpenFileDlg_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialogCSVFilePath.InitialDirectory = txtCSVFolderPath.Text.Trim();
                openFileDialogCSVFilePath.Filter = "TextFile(*.txt)|*.txt|All files (*.*)|*.* |CSVFiles (*.csv)|*.csv";
                if (openFileDialogCSVFilePath.ShowDialog() == DialogResult.OK)
                {
                    txtCSVFilePath.Text = openFileDialogCSVFilePath.FileName.Trim();
                    FileInfo objF = new FileInfo(txtCSVFilePath.Text);
                    txtCSVFolderPath.Text = objF.DirectoryName;
                    val = objF.Name;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The three try blocks are independent. A return in the validation checks ends the whole
        /// method. An exception in the schema or preview step is shown, and the method then still
        /// goes on to fill the phone list.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbColNameHeader.Checked == false)
                {
                    bolColName = false;
                }
                else
                {
                    bolColName = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            try
            {
                // Both paths are required, because writeSchema and ConnectCSV build the full file
                // path from the folder box and the derived file name.
                if (string.IsNullOrEmpty(txtCSVFolderPath.Text))
                {
                    MessageBox.Show("The Folder Path TextBox cannot be empty.", "Warning");
                    return;
                }
                if (string.IsNullOrEmpty(txtCSVFilePath.Text))
                {
                    MessageBox.Show("The File Path TextBox cannot be empty.", "Warning");
                    return;
                }
                if (txtDelimiter.Text == "\"")
                {
                    MessageBox.Show("You cannot specify (\") as a delimeter.", "Warning");
                    return;
                }

                int StrLength = txtCSVFilePath.Text.Trim().Length;
                int index = txtCSVFilePath.Text.Trim().LastIndexOf(Path.DirectorySeparatorChar);
                // Takes the text from the last directory separator on, then drops that separator,
                // leaving the bare file name.
                strCSVFile = txtCSVFilePath.Text.Trim().Substring(index, StrLength - index);
                strCSVFile = strCSVFile.Remove(0, 1).Trim();
                // The order matters. Format sets strFormat before writeSchema splits the header on
                // it, and writeSchema creates dtPreview before ConnectCSV adds rows to it.
                Format();
                writeSchema();
                ConnectCSV(strCSVFile);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            try
            {
                // Builds the phone list from the same file. Each line's first comma-separated
                // field becomes an entry. For example, "12345,abc" adds "12345", and ",12345" also
                // adds "12345" because empty entries are dropped. This pass always splits on a
                // comma, whatever the delimiter, and reads every line, including a header line.
                String DataFilePath = DataFile();
                StreamReader FileReader = new StreamReader(DataFilePath);
                string readerOutput = FileReader.ReadLine();
                while (readerOutput != null)
                {

                    string[] array = readerOutput.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    readerOutput = array.Length > 0 ? array[0] : string.Empty;
                    // Lines that are empty or contain only commas add nothing.
                    if (readerOutput.Length > 0)
                    {
                        lstPhoneList.Items.Add(readerOutput);
                    }
                    readerOutput = FileReader.ReadLine();
                }
                FileReader.Close();
                // If no entry was added, selecting index 0 throws, and the catch below reports it
                // as a read error.
                lstPhoneList.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "Read Error");
            }

            Control.CheckForIllegalCrossThreadCalls = false;

            // Hides the import panel that button3 shows.
            GroupBox2.Visible = false;
        }

        /// <summary>
        /// Takes the delimiter typed in txtDelimiter for the preview, a comma when it is empty.
        /// </summary>
        private void Format()
        {
            strFormat = txtDelimiter.Text == string.Empty ? "," : txtDelimiter.Text;
        }

        /// <summary>
        /// Sets up the preview table's columns from the file's first line: its fields are the
        /// column names when the first line holds them, else the columns are numbered.
        /// </summary>
        private void writeSchema()
        {
            string[] fields = File.ReadAllLines(DataFile())[0].Split(new string[] { strFormat }, StringSplitOptions.None);
            dtPreview = new System.Data.DataTable(strCSVFile);
            for (int i = 0; i < fields.Length; i++)
            {
                dtPreview.Columns.Add(bolColName ? fields[i].Trim() : "Column" + (i + 1));
            }
        }

        /// <summary>
        /// Reads the file from txtCSVFolderPath into the preview table, a row per non-empty line
        /// (the header line left out when bolColName), and shows it in dataGridView_preView.
        /// Column 0 holds the number and column i the value for Parameter#i.
        /// </summary>
        private void ConnectCSV(string strFile)
        {
            // This is the same path that DataFile returns, since strFile is strCSVFile.
            string[] lines = File.ReadAllLines(Path.Combine(txtCSVFolderPath.Text.Trim(), strFile));
            for (int i = bolColName ? 1 : 0; i < lines.Length; i++)
            {
                if (lines[i].Trim() != string.Empty)
                {
                    // The split fields fill the row's columns in order. A line with more fields
                    // than the schema has columns makes Rows.Add throw, and one with fewer fields
                    // leaves the remaining columns unset.
                    dtPreview.Rows.Add(lines[i].Split(new string[] { strFormat }, StringSplitOptions.None));
                }
            }
            dataGridView_preView.DataSource = dtPreview;
        }

        /// <summary>
        /// The full path of the file chosen for import.
        /// </summary>
        private string DataFile()
        {
            return Path.Combine(txtCSVFolderPath.Text.Trim(), strCSVFile);
        }

        /// <summary>
        /// Loads the chosen group file and appends its numbers to lstPhoneList without clearing the
        /// list first, so loading two groups combines them. The count label is then set from the
        /// whole list.
        /// </summary>
        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Data.DataTable dtgroup = new System.Data.DataTable(GROUPTABLENAME);

            string strgrouppath = GroupDirPath + ComboBox1.SelectedItem.ToString();

            // The schema is read before the data so the table's columns are defined when ReadXml
            // fills the rows.
            dtgroup.ReadXmlSchema(strgrouppath);
            dtgroup.ReadXml(strgrouppath);

            foreach (DataRow dr in dtgroup.Rows)
            {
                lstPhoneList.Items.Add(dr[0].ToString());
            }
            GroupBox4.Visible = false;
            label34.Text = lstPhoneList.Items.Count.ToString();
        }

        /// <summary>
        /// Lists every file directly under GroupDirPath as a group in ComboBox1 and shows the load
        /// panel only when at least one exists.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {

            try
            {
                // Creating the directory first keeps GetFiles from throwing when no group has been
                // saved yet.
                if (!Directory.Exists(GroupDirPath))
                    Directory.CreateDirectory(GroupDirPath);

                ComboBox1.Items.Clear();
                string[] strFile = Directory.GetFiles(GroupDirPath, "*.*", SearchOption.TopDirectoryOnly);

                foreach (string f in strFile)
                {
                    FileInfo objF = new FileInfo(f);
                    ComboBox1.Items.Add(objF.Name);
                }
                if (strFile.Length > 0)
                {
                    GroupBox4.Visible = true;
                }
                else
                {
                    MessageBox.Show("No Group Available", "No Group", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Data Load Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            lstPhoneList.Items.Remove(lstPhoneList.SelectedItem);
        }

        /// <summary>
        /// Does the same listing as button6, but fills ComboBox2 and shows the delete panel.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(GroupDirPath))
                    Directory.CreateDirectory(GroupDirPath);

                ComboBox2.Items.Clear();
                string[] strFile = Directory.GetFiles(GroupDirPath, "*.*", SearchOption.TopDirectoryOnly);
                foreach (string f in strFile)
                {
                    FileInfo objF = new FileInfo(f);
                    ComboBox2.Items.Add(objF.Name);
                }
                if (strFile.Length > 0)
                {
                    GroupBox6.Visible = true;
                }
                else
                {
                    MessageBox.Show("No Group Available", "No Group", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Data Load Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Does nothing until a group is selected.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (ComboBox2.SelectedItem == null)
                return;
            // Builds the path the same way saving and loading do: the directory plus the file name
            // shown in the combo box.
            string delpath = GroupDirPath + ComboBox2.SelectedItem;
            File.Delete(delpath);
            GroupBox6.Visible = false;
            MessageBox.Show(ComboBox2.SelectedItem + " Group Deleted", ComboBox2.SelectedItem + " Group Deleted", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Empties the phone list and sets the count label back to 0.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            lstPhoneList.Items.Clear();
            label34.Text = "0";
            textBox1.Text = "";
        }

        /// <summary>
        /// Keeps the first occurrence of each number in its original order, and fills the list's
        /// Items with them again.
        /// </summary>
        public void RemoveDuplicatesInList(ref ListBox list)
        {
            // The numbers are read from lstPhoneList, not from the list argument. The argument
            // only receives the result.
            List<string> result = new List<string>();
            foreach (Object obj in lstPhoneList.Items)
                result.Add(obj.ToString());
            {
                //Find duplicates

                Dictionary<string, int> mycoll = new Dictionary<string, int>();

                List<string> result2 = new List<string>();

                // The dictionary's keys serve as the set of numbers already seen, and the values
                // are never used. Matching is by exact string, so "123" and " 123" both stay. For
                // example, a, b, a, c, b becomes a, b, c.
                foreach (string number in result)
                {
                    if (!mycoll.ContainsKey(number))
                    {
                        mycoll.Add(number, 0);
                        result2.Add(number);
                    }
                    else
                        continue;
                }
                list.Items.Clear();
                list.Items.AddRange(result2.ToArray());
            }
        }

        /// <summary>
        /// Shows the import panel, which btnPhnCancel and a finished import hide again.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            GroupBox2.Visible = true;
        }

        private void btnPhnCancel_Click(object sender, EventArgs e)
        {
            GroupBox2.Visible = false;
        }

        /// <summary>
        /// Closes the delete-group panel that button8 opens.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            GroupBox6.Visible = false;
        }

        /// <summary>
        /// Closes the load-group panel that button6 opens.
        /// </summary>
        private void btnretcance_Click(object sender, EventArgs e)
        {
            GroupBox4.Visible = false;
        }

        private void btnRancancel_Click(object sender, EventArgs e)
        {
            GroupBox5.Visible = false;
        }

        /// <summary>
        /// Exports the delivered-message log in dataGridView2 to a new Excel workbook. The grid is
        /// copied into a DataTable first, with each column named after its header text, so two
        /// columns with the same header text make Columns.Add throw.
        /// </summary>
        private void btnRe_Click(object sender, EventArgs e)
        {
            // The single | evaluates both tests. The method returns when the grid has no columns
            // or no rows.
            if (dataGridView2.Columns.Count == 0 | (dataGridView2.Rows.Count == 0))
                return;
            //Copy DataGridView data to a DataSet structure
            System.Data.DataSet MyDs = new System.Data.DataSet();
            MyDs.Tables.Add();
            for (int i = 0; i <= dataGridView2.ColumnCount - 1; i++)
            {
                MyDs.Tables[0].Columns.Add(dataGridView2.Columns[i].HeaderText);
            }
            DataRow dr = null;
            for (int j = 0; j <= dataGridView2.RowCount - 1; j++)
            {
                dr = MyDs.Tables[0].NewRow();
                for (int k = 0; k <= dataGridView2.Columns.Count - 1; k++)
                {
                    dr[k] = dataGridView2.Rows[j].Cells[k].Value;
                }
                MyDs.Tables[0].Rows.Add(dr);
            }

            //Process of exporting
            Microsoft.Office.Interop.Excel.Application MyApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

            MyApp.Visible = true;

            Microsoft.Office.Interop.Excel._Workbook MyBook = MyApp.Workbooks.Add(System.Reflection.Missing.Value);

            // The sheet is looked up by the name "Sheet1", so the new workbook must contain a
            // sheet with that name.
            Microsoft.Office.Interop.Excel._Worksheet MySheet = (Microsoft.Office.Interop.Excel._Worksheet)MyBook.Sheets["Sheet1"];

            MySheet.Name = "My Sheet";

            DataTable MyData = MyDs.Tables[0];
            int colIndex = 0;
            int rowIndex = 0;
            // Excel cells are 1-based. Headers fill row 1, and data row r goes to row r+1, so the
            // first DataTable row lands in Excel row 2.
            foreach (DataColumn dc in MyData.Columns)
            {
                colIndex += 1;
                MyApp.Cells[1, colIndex] = dc.ColumnName;

            }
            foreach (DataRow dr1 in MyData.Rows)
            {
                rowIndex += 1;
                colIndex = 0;
                foreach (DataColumn dc in MyData.Columns)
                {
                    colIndex += 1;
                    MyApp.Cells[rowIndex + 1, colIndex] = dr1[dc.ColumnName];
                }

            }

            MySheet.Columns.AutoFit();

            // The workbook is always saved to this one fixed path.
            String myFilePath = "D:\\ss.xls";

            //Delete the file if exists, otherwise it will crash the application.
            try
            {
                // Opening the file for writing checks that the path can be written. If it cannot,
                // for example because the file is open elsewhere, the error is shown and nothing
                // is saved. OpenWrite creates the file when it is missing, and the delete below
                // removes it again.
                FileStream testFileStream = System.IO.File.OpenWrite(myFilePath);

                testFileStream.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (File.Exists(myFilePath))
            {
                File.Delete(myFilePath);
            }

            // xlWorkbookNormal selects the classic .xls workbook format.
            MyBook.SaveAs(myFilePath, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal,
            System.Type.Missing, System.Type.Missing,
            System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
            System.Type.Missing, System.Type.Missing, System.Type.Missing,
            System.Type.Missing, System.Type.Missing);

            MyApp.Visible = true;
        }
        private void dataGridView_preView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Returns a character's code. Codes below 128 are returned unchanged, for example 'A'
        /// gives 65. Higher codes are encoded with Encoding.Default: a one-byte result is returned
        /// as that byte, and a two-byte result is returned as the first byte shifted left 16 bits
        /// plus the second byte.
        /// </summary>
        public static int Asc(char c)
        {
            int charAsc = (int)c;
            if (charAsc >= 128)
            {
                byte[] bff = new byte[2];
                if (Encoding.Default.GetBytes(new char[] { c }, 0, 1, bff, 0) == 1)
                    charAsc = (int)bff[0];
                else
                    charAsc = ((int)bff[0] << 16) + (int)bff[1];
            }
            return charAsc;
        }

        /// <summary>
        /// Hashes the password's bytes with SHA-512, which gives 64 bytes, and returns the first 32
        /// as a 256-bit key. CreateIV takes bytes 32 to 47 of the same hash, so one password always
        /// yields the same key and IV pair, taken from slices of the hash that do not overlap.
        /// </summary>
        private byte[] CreateKey(string strPassword)
        {
            char[] Password;

            Password = strPassword.ToCharArray();

            // GetUpperBound(0) is the last index, so n + 1 is the password's length. An empty
            // password gives an empty byte array that is still hashed.
            int n = Password.GetUpperBound(0);

            byte[] PasswordBytes = new byte[n + 1];

            //Convert the password string to byte array.
            for (int i = 0; i <= Password.GetUpperBound(0); i++)
            {
                // The cast keeps only the low 8 bits of Asc's result. For a two-byte code, that
                // leaves only its second byte.
                PasswordBytes[i] = (byte)Asc(Password[i]);
            }

            //Using SHA-512 cryptography, and convert the hashed bytes back to bytes.
            SHA512Managed sha512Hasher = new SHA512Managed();

            byte[] HashedDataBytes = sha512Hasher.ComputeHash(PasswordBytes);

            //Get the first 256-bits (32 bytes) for the encryption key.
            byte[] bytKey = new byte[32];

            for (int i = 0; i <= 31; i++)
            {
                bytKey[i] = HashedDataBytes[i];
            }

            return bytKey;
        }

        /// <summary>
        /// Uses the same password-to-bytes conversion and hash as CreateKey, but returns hash bytes
        /// 32 to 47 as the 16-byte IV.
        /// </summary>
        private byte[] CreateIV(string strPassword)
        {
            char[] Password;

            Password = strPassword.ToCharArray();

            int n = Password.GetUpperBound(0);

            byte[] PasswordBytes = new byte[n + 1];

            //Convert the password string to byte array.
            for (int i = 0; i <= Password.GetUpperBound(0); i++)
            {
                PasswordBytes[i] = (byte)Asc(Password[i]);
            }

            //Using SHA-512 cryptography, and convert the hashed bytes back to bytes.
            SHA512Managed sha512Hasher = new SHA512Managed();

            byte[] HashedDataBytes = sha512Hasher.ComputeHash(PasswordBytes);

            //Get the second 128-bits (16 bytes) for the initialization vector (IV)
            byte[] bytIV = new byte[16];

            for (int i = 32; i <= 47; i++)
            {
                bytIV[i - 32] = HashedDataBytes[i];
            }

            return bytIV;
        }

        /// <summary>
        /// Streams the input file through a Rijndael encryptor or decryptor into the output file.
        /// On success it deletes the file named by strFileToEncrypt or strFileToDecrypt, depending
        /// on the direction. On any exception it closes both streams, deletes the file named by
        /// txtDecFile, and shows a message for the direction.
        /// </summary>
        private void EncryptOrDecryptFile(string strInputFile, string strOutputFile, byte[] bytKey, byte[] bytIV, CryptoAction Direction)
        {
            try
            {
                fsInput = new FileStream(strInputFile, FileMode.Open, FileAccess.Read);

                fsOutput = new FileStream(strOutputFile, FileMode.OpenOrCreate, FileAccess.Write);

                // OpenOrCreate keeps an existing file's contents, so truncating to zero stops old
                // bytes from remaining past the new output.
                fsOutput.SetLength(0);

                byte[] bytBuffer = new byte[4097];

                long lngBytesProcessed = 0;

                long lngFileLength = fsInput.Length;

                int intBytesInCurrentBlock;

                CryptoStream csEncryptedOrDecrypted = null;

                RijndaelManaged RijndaelCryptor = new RijndaelManaged();

                switch (Direction)
                {
                    case CryptoAction.ActionEncrypt:
                        csEncryptedOrDecrypted = new CryptoStream(fsOutput, RijndaelCryptor.CreateEncryptor(bytKey, bytIV), CryptoStreamMode.Write);
                        break;
                    case CryptoAction.ActionDecrypt:
                        csEncryptedOrDecrypted = new CryptoStream(fsOutput, RijndaelCryptor.CreateDecryptor(bytKey, bytIV), CryptoStreamMode.Write);
                        break;
                }
                //Encryption-Decryption Process.
                while (lngBytesProcessed < lngFileLength)
                {
                    //Read file with 4KB chunks.
                    intBytesInCurrentBlock = fsInput.Read(bytBuffer, 0, 4096);

                    csEncryptedOrDecrypted.Write(bytBuffer, 0, intBytesInCurrentBlock);

                    lngBytesProcessed = lngBytesProcessed + Convert.ToInt64(intBytesInCurrentBlock);
                }

                // Closing the CryptoStream writes the final padded block into fsOutput, so it has
                // to be closed before fsOutput. When a wrong key is used for decryption, this step
                // typically throws on the padding, which leads to the "Invalid Password" message
                // in the catch.
                csEncryptedOrDecrypted.Close();
                fsInput.Close();
                fsOutput.Close();

                if ((Direction == CryptoAction.ActionEncrypt))
                {
                    FileInfo fileUnEncrypted = new FileInfo(strFileToEncrypt);
                    fileUnEncrypted.Delete();
                }

                if ((Direction == CryptoAction.ActionDecrypt))
                {
                    FileInfo fileDecrypted = new FileInfo(strFileToDecrypt);
                    fileDecrypted.Delete();
                }
            }
            catch
            {
                fsInput.Close();
                fsOutput.Close();

                if (Direction == CryptoAction.ActionDecrypt)
                {
                    FileInfo decFile = new FileInfo(txtDecFile);
                    decFile.Delete();
                    Microsoft.VisualBasic.Interaction.MsgBox("Please check to make sure that you entered the correct" + "password.", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "Invalid Password");
                }
                else
                {
                    FileInfo decFile = new FileInfo(txtDecFile);
                    decFile.Delete();
                    Microsoft.VisualBasic.Interaction.MsgBox("This file cannot be encrypted.", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "Invalid File");
                }
            }
        }
        #region "btnSendSMS_Click"

        /// <summary>
        /// Starts sending only when the registry value "RegFix" matches the serial from sm followed
        /// by the key that KeyGenerator derives from it, both trimmed. For example, serial 123 with
        /// key 456 must match "123456". A missing registry value gives null, which trims to an
        /// empty string and so does not match.
        /// </summary>
        private void btnSendSMS_Click_1(object sender, EventArgs e)
		{	
            try
            {
            serial = sm.GetSerial();
            KeyGenerator keygen = new KeyGenerator();
            long key = keygen.GenerateKey(serial);
            string rvalue = null;
            rvalue = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\Communication", "RegFix", null);
            string serialid = serial.ToString();
            string activvalueid = key.ToString();
            string anothervalue = serialid + activvalueid;

            if (Microsoft.VisualBasic.Strings.Trim(rvalue) == Microsoft.VisualBasic.Strings.Trim(anothervalue))
            {
                starttime = DateTime.Now;

                // Disables the controls that change the outbox while sending runs, and enables the
                // stop button, button18.
                btnAcc.Enabled = false;
                btnClear.Enabled = false;
                btnSendSMS.Enabled = false;
                btnOpen.Enabled = false;
                button18.Enabled = true;
                tmrDigitalClock.Enabled = true;

                try
                {
                    stopInd = 0;
                    // val is one less than the grid's row count and is shown as the remaining
                    // total. msgEndInd is val + 1, the full row count, so the workers visit every
                    // row index. For example, 11 rows gives a total of 10 and a bound of 11. A row
                    // whose message cell is empty is skipped.
                    int val = dataGridView3.Rows.Count - 1;
                    label17.Text = val.ToString();
                    remainingCount = val;
                    sentCount = 0;
                    failCount = 0;
                    int portsCount = portList.Count;
                    // SendFinished decrements runningWorkers as each worker ends, and only the
                    // last one enables the buttons again. With no ports in portList, no worker
                    // starts and SendFinished never runs.
                    runningWorkers = portsCount;
                    currentMessageIndex = 0;
                    msgEndInd = val + 1;

                    foreach (SerialPort sendingPort in portList)
                    {
                        BackgroundWorker BackGroundWorker = new BackgroundWorker();
                        BackGroundWorker.WorkerSupportsCancellation = true;
                        BackGroundWorker.DoWork += new DoWorkEventHandler(bwAsync_SendMSG);
                        // Each worker receives its own SerialPort as its DoWork argument.
                        BackGroundWorker.RunWorkerAsync(sendingPort);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }           
            else
            {
                MessageBox.Show("The Device is not Properly Inserted", "Device Problem", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            }
            catch (Exception ex)
            {
            MessageBox.Show(ex.Message.ToString());
            }
		}

        /// <summary>
        /// Runs on a worker thread. In queue mode, each worker scans every row and sends only those
        /// assigned to its own port. Otherwise, the workers take rows from the shared getRowId
        /// counter, so each row is sent by exactly one worker.
        /// </summary>
        void bwAsync_SendMSG(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            System.IO.Ports.SerialPort sendingPort = (System.IO.Ports.SerialPort)e.Argument;

            if (cbIsQueueEnabled.Checked == true)
            {
                sendQueueMessage(worker, sendingPort);
            }
            else
            {
                // Takes this worker's first row from the shared counter. Later rows are taken the
                // same way inside sendMessage.
                int rowId = getRowId();
                sendMessage(worker, sendingPort, rowId);
            }
        }

        /// <summary>
        /// Runs on the form's thread through BeginInvoke and EndInvoke, so the decrements from
        /// different workers happen one at a time there. For example, with three ports, only the
        /// third call gets past the check.
        /// </summary>
        private void SendFinished()
        {
            // Only the last worker to end gives the buttons back.
            if (--runningWorkers > 0)
                return;
            stoptime = DateTime.Now;

            stoptime.Subtract(starttime);
            // Clears starttime once the run has ended, the same as the stop button does.
            starttime = DateTime.MinValue;
            btnAcc.Enabled = true;
            btnClear.Enabled = true;
            btnSendSMS.Enabled = true;
            btnOpen.Enabled = true;
            button18.Enabled = false;
        }

        /// <summary>
        /// Queue mode. Each worker walks every row from 0 on its own, using a local index rather
        /// than the shared counter, and sends a row only when its message is set, its status is not
        /// "Delivered" and its port cell names this worker's port.
        /// </summary>
        private void sendQueueMessage(BackgroundWorker backGroundWorker, System.IO.Ports.SerialPort sendingPort)
        {
            AsyncPopulateRow MethodInvokerDelegate = PopulateSendGrid;
            int msgIndex = 0;
            while (msgIndex < msgEndInd)
            {
                if (stopInd == 0)
                {
                    if (dataGridView3.Rows[msgIndex].Cells[0].Value != null && !dataGridView3.Rows[msgIndex].Cells[2].Value.Equals("Delivered") && dataGridView3.Rows[msgIndex].Cells[6].Value.Equals(sendingPort.PortName))
                    {
                        string message = dataGridView3.Rows[msgIndex].Cells[0].Value.ToString();
                        // sendMsg takes the message by reference. After a failure, its text is
                        // checked below for "No phone connected".
                        if ((objclsSMS.sendMsg(sendingPort, dataGridView3.Rows[msgIndex].Cells[1].Value.ToString(), ref message)))
                        {
                            // Several workers change these counters at the same time, so they are
                            // changed through Interlocked.
                            System.Threading.Interlocked.Decrement(ref remainingCount);
                            System.Threading.Interlocked.Increment(ref sentCount);

                            if (label18.InvokeRequired)
                            {
                                // BeginInvoke followed straight away by EndInvoke waits until the
                                // form's thread has updated the row, so this worker does not move
                                // on before the grid shows the result.
                                IAsyncResult res = label18.BeginInvoke(MethodInvokerDelegate, msgIndex, sendingPort, "Delivered");
                                label18.EndInvoke(res);

                            }
                            else
                            {
                                PopulateSendGrid(msgIndex, sendingPort, "Delivered");
                            }
                        }
                        else
                        {
                            //On Failure
                            System.Threading.Interlocked.Increment(ref failCount);
                            if (label18.InvokeRequired)
                            {
                                IAsyncResult res = label18.BeginInvoke(MethodInvokerDelegate, msgIndex, sendingPort, "Failed");
                                label18.EndInvoke(res);
                            }
                            else
                            {
                                //On Failure
                                PopulateSendGrid(msgIndex, sendingPort, "Failed");
                            }
                            //Display a message box asking the user to check if the phone is connected properly to the port

                            if (message.Equals("No phone connected"))
                            {
                                // Marshalled to the form's thread, as the calls above are.
                                label18.Invoke(MethodInvokerDelegate, msgIndex, sendingPort, "Check Phone Connection");
                                string disconnectedPhone;
                                // If the port has no entry in ConnectedPhonePortMapper,
                                // disconnectedPhone stays null and the message shows no phone
                                // name.
                                ConnectedPhonePortMapper.TryGetValue(sendingPort.PortName, out disconnectedPhone);
                                MessageBox.Show("The " + disconnectedPhone + " Phone connected with " + sendingPort.PortName + " got disconnected. Please check the connectivity", "Phone Disconnected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                //Stop on the first failure. Otherwise all the messages in the queue will fail and will mess up the display 
                                backGroundWorker.CancelAsync();
                                // CancelAsync only sets the worker's cancellation flag. The break
                                // is what ends the loop.
                                break;
                            }
                        }
                        msgIndex++;
                    }
                    else
                    {
                        //Skip delivered messages and move to next message
                        msgIndex++;
                    }
                }
                else
                {
                    //Send message terminated by the user
                    backGroundWorker.CancelAsync();
                    // stopInd is set by button18 on the form's thread and checked before each row,
                    // so a stop takes effect after the current send, not during it.
                    break;
                }
            }

            // Every worker runs this when it ends; the buttons come back when the last one does.
            AsyncSendFinished updatelblTime = this.SendFinished;
            if (this.lblTime.InvokeRequired)
            {
                IAsyncResult res = lblTime.BeginInvoke(updatelblTime);
                lblTime.EndInvoke(res);
            }
            else
            {
                updatelblTime.Invoke();
            }
        }

        /// <summary>
        /// Shared mode. The worker keeps asking getRowId for the next index until it reaches
        /// msgEndInd. For example, with two workers, one gets row 0 and the other row 1, and
        /// whichever finishes first takes row 2. Rows with no message or already "Delivered" are
        /// passed over.
        /// </summary>
        public void sendMessage(BackgroundWorker backGroundWorker, System.IO.Ports.SerialPort sendingPort, int startRowId)
        {
            // Each worker builds its own PDUSMS on its own port.
            PDUSMS sendMSG = new PDUSMS(sendingPort);
            AsyncPopulateRow MethodInvokerDelegate = PopulateSendGrid;
            while (startRowId < msgEndInd)
            {
                if (stopInd == 0)
                {
                    if (dataGridView3.Rows[startRowId].Cells[0].Value != null && !dataGridView3.Rows[startRowId].Cells[2].Value.Equals("Delivered"))
                    {
                        string message = dataGridView3.Rows[startRowId].Cells[0].Value.ToString();
                        if ((sendMSG.sendMsg(sendingPort, dataGridView3.Rows[startRowId].Cells[1].Value.ToString(), ref message)))
                        {
                            System.Threading.Interlocked.Decrement(ref remainingCount);
                            System.Threading.Interlocked.Increment(ref sentCount);

                            if (label18.InvokeRequired)
                            {
                                IAsyncResult res = label18.BeginInvoke(MethodInvokerDelegate, startRowId, sendingPort, "Delivered");
                                label18.EndInvoke(res);

                            }
                            else
                            {
                                PopulateSendGrid(startRowId, sendingPort, "Delivered");
                            }

                        }
                        else
                        {
                            //On Failure
                            System.Threading.Interlocked.Increment(ref failCount);
                            if (label18.InvokeRequired)
                            {
                                IAsyncResult res = label18.BeginInvoke(MethodInvokerDelegate, startRowId, sendingPort, "Failed");
                                label18.EndInvoke(res);
                            }
                            else
                            {
                                //On Failure
                                PopulateSendGrid(startRowId, sendingPort, "Failed");
                            }
                            //Display a message box asking the user to check if the phone is connected properly to the port
                            if (message.Equals("No phone connected"))
                            {
                                // MessageBox.Show called here blocks only this worker until it is
                                // closed. Invoke then runs btnOK_Click on the form's thread,
                                // passing a new object and empty EventArgs.
                                MessageBox.Show("The Phone connected with " + sendingPort.PortName + " got disconnected. Please check the connectivity", "Phone Disconnected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                object inputparam = new object();
                                EventArgs exparam = new EventArgs();
                                Invoke(new EventHandler(btnOK_Click), inputparam, exparam);
                                backGroundWorker.CancelAsync();
                                break;
                            }

                        }
                        // Every path through a row ends by taking a fresh index, so no two workers
                        // ever send the same row.
                        startRowId = getRowId();
                    }
                    else
                    {
                        startRowId = getRowId();
                    }
                }
                else
                {
                    //Send message terminated by the user
                    backGroundWorker.CancelAsync();
                    break;
                }
            }

            AsyncSendFinished updatelblTime = this.SendFinished;
            if (this.lblTime.InvokeRequired)
            {
                IAsyncResult res = lblTime.BeginInvoke(updatelblTime);
                lblTime.EndInvoke(res);
            }
            else
            {
                updatelblTime.Invoke();
            }
        }

        /// <summary>
        /// Returns the current index, then advances it, so successive calls yield 0, 1, 2 and so
        /// on. All sending workers share this counter, so one call at a time runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public int getRowId()
        {
            int currntMessageId = currentMessageIndex;
            currentMessageIndex++;
            return currntMessageId;
        }

        /// <summary>
        /// Runs on the form's thread. In dataGridView3, column 0 is the message, 1 the number, 2
        /// the status, 3 and 4 the date and time it was queued, 5 the time it was sent, and 6 the
        /// port. The three counter labels are refreshed from the shared counters, and the updated
        /// row is scrolled into view and selected.
        /// </summary>
        public void PopulateSendGrid(int rowId, System.IO.Ports.SerialPort sendingPort, string Status)
        {
            label18.Text = sentCount.ToString();
            label20.Text = remainingCount.ToString();
            label32.Text = failCount.ToString();
            dataGridView3.Rows[rowId].Cells[2].Value = Status;
            dataGridView3.Rows[rowId].Cells[5].Value = System.DateTime.Now.ToLongTimeString();
            dataGridView3.Rows[rowId].Cells[6].Value = sendingPort.PortName;
            dataGridView3.FirstDisplayedScrollingRowIndex = rowId;
            dataGridView3.Rows[rowId].Selected = true;

            // Delivered messages are also appended to dataGridView2 as message, number, status,
            // date, time and port. This is the grid that btnRe exports.
            if (Status.Equals("Delivered"))
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dataGridView2);
                row.Cells[0].Value = dataGridView3.Rows[rowId].Cells[0].Value.ToString();
                row.Cells[1].Value = dataGridView3.Rows[rowId].Cells[1].Value.ToString();
                row.Cells[2].Value = Status;
                row.Cells[3].Value = System.DateTime.Now.Date.ToString();
                row.Cells[4].Value = System.DateTime.Now.ToLongTimeString();
                row.Cells[5].Value = sendingPort.PortName;
                dataGridView2.Rows.Add(row);
                dataGridView2.FirstDisplayedScrollingRowIndex = dataGridView2.NewRowIndex;
            }
        }

        #endregion

        #region "btnoutbox_click"
        /// <summary>
        /// In queue mode, fills a checked list with the phone names in ConnectedPhonePortMapper and
        /// shows the queue panel. Otherwise it optionally removes duplicate numbers, then queues
        /// the list on a background thread. The thread is marked as background, so it does not keep
        /// the process running after the form closes.
        /// </summary>
        private void btnoutbox_Click(object sender, EventArgs e)
        {
            if (cbIsQueueEnabled.Checked == true)
            {
                string[] phoneList = new string[ConnectedPhonePortMapper.Count];
                // The phone names are copied in the dictionary's enumeration order.
                ConnectedPhonePortMapper.Values.CopyTo(phoneList, 0);
                clbQueuePhones.Items.Clear();
                clbQueuePhones.Items.AddRange(phoneList);
                gbqueue.Show();
            }
            else
            {
                if (Removedupli_chk.Checked == true)
                {
                    RemoveDuplicatesInList(ref lstPhoneList);
                }
                int listItemCount = lstPhoneList.Items.Count;
                progressBar1.Maximum = listItemCount;
                System.Threading.Thread Thread = new System.Threading.Thread(new System.Threading.ThreadStart(Betamessage));
                Thread.IsBackground = true;
                Thread.Start();
            }
        }

        /// <summary>
        /// Runs on the background thread started by btnoutbox. The item count is read once at the
        /// start. Each row is added through Invoke, which waits for the form's thread, so rows are
        /// added in list order.
        /// </summary>
        public void Betamessage()
        {
            int listItemCount = lstPhoneList.Items.Count;
            AsyncPopulateOutBoxGrid MethodInvokerDelegate = populateOutBoxGrid;

            for (int i = 0; i < listItemCount; i++)
            {
                if (dataGridView3.InvokeRequired)
                {
                    dataGridView3.Invoke(MethodInvokerDelegate, i);
                }
                else
                {
                    populateOutBoxGrid(i);
                }
            }
            MessageBox.Show("Successfully Added in Queue", "Reach SMS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Resetting previewRowIndex makes the next queuing take custom values from the first
            // preview row again.
            previewRowIndex = 0;
            progressBar1.Value = 0;
        }

        /// <summary>
        /// nextOutboxRow is a running grid row index kept across calls and separate from position, so
        /// rows are appended after any that are already queued. Each custom message also advances
        /// previewRowIndex by one preview row.
        /// </summary>
        public void populateOutBoxGrid(int position)
        {
            // Writing to row nextOutboxRow assumes it equals the index of the row just added,
            // which holds while rows are added only here.
            dataGridView3.Rows.Add();
            if (Custommessage.Checked == true)
            {
                // FormCustomMessage uses up one preview row for each queued message.
                dataGridView3.Rows[nextOutboxRow].Cells[0].Value = FormCustomMessage(txtMessage.Text);
            }
            else
            {
                dataGridView3.Rows[nextOutboxRow].Cells[0].Value = txtMessage.Text;
            }
            dataGridView3.Rows[nextOutboxRow].Cells[1].Value = lstPhoneList.Items[position].ToString();
            dataGridView3.Rows[nextOutboxRow].Cells[2].Value = "Waiting";
            dataGridView3.Rows[nextOutboxRow].Cells[3].Value = System.DateTime.Now.Date.ToShortDateString();
            dataGridView3.Rows[nextOutboxRow].Cells[4].Value = System.DateTime.Now.ToLongTimeString();
            nextOutboxRow += 1;
            label32.Text = nextOutboxRow.ToString();
            // position is 0-based, so the bar stops one short of its Maximum. For example, 5
            // numbers give a Maximum of 5 and a last value of 4.
            progressBar1.Value = position;
        }

        /// <summary>
        /// This function is to format the message which has custom message
        /// </summary>
        private string FormCustomMessage(string MessageFormat)
        {
            string formedMessage = MessageFormat;
            // The message for list position n uses preview row n, so the preview must have at
            // least as many rows as there are numbers.
            DataGridViewRow row = dataGridView_preView.Rows[previewRowIndex];
            int colIndex = dataGridView_preView.ColumnCount;
            string sourceString;

            // The highest number goes first, so Parameter#1 does not take the start of Parameter#10.
            for (int i = colIndex - 1; i >= 1; i--)
            {
                sourceString = "Parameter#" + i;
                // Column 0 is never substituted, since i stops at 1. For example, "Hi Parameter#1"
                // with a row of "12345" and "abc" gives "Hi abc".
                formedMessage = formedMessage.Replace(sourceString, row.Cells[i].Value.ToString());
            }
            // Each call consumes one preview row, so message n takes its values from preview row
            // n. Betamessage sets previewRowIndex back to 0 after queuing.
            previewRowIndex++;
            return formedMessage;
        }

        public void QueueMessage()
        {
           
        }
        #endregion

        #region "Stop Button"

        /// <summary>
        /// Sets stopInd so every worker stops before its next row, and at once enables the controls
        /// that sending disabled. Workers still in the middle of a send finish it, then each calls
        /// SendFinished.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            stopInd = 1;
            btnAcc.Enabled = true;
            btnClear.Enabled = true;
            btnSendSMS.Enabled = true;
            btnOpen.Enabled = true;
            button18.Enabled = false;
            stoptime = DateTime.Now;
            stoptime.Subtract(starttime);
            starttime = DateTime.MinValue;
        }
        #endregion
    }
}
