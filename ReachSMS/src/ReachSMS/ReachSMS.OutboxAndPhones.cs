/*
 * Builds the outbox and phone handling of the SMS form. It fills the outbox grid dataGridView3
 * with one Waiting row per number in lstPhoneList, either directly or spread in turn over
 * connected ports, and saves or reloads that grid and dataGridView2 as XML files with schema.
 * Phones are found by opening each listed serial port and reading back a number, then connected
 * from the user's choices into portList and ConnectedPhonePortMapper, which the queue step reads.
 * The form-wide nextOutboxRow counter has to match the index of the next grid row, so both
 * handlers that clear or reload dataGridView3 reset it. Other handlers export the phone list to
 * Excel, run an elapsed-time clock and keep counters in labels current.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using PDUMessageLib;
using System.Threading;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using System.Management;
using System.IO.Ports;

namespace ReachSMS
{
    public partial class ReachSMS : Form
    {
        #region Get Message Format

        #region Event Handlers
        #region File Save
        /// <summary>
        /// Saves dataGridView3 to the chosen file and dataGridView2 to a file of the same name
        /// under SentDirPath, both as DataTables of string columns written as XML with schema, the
        /// pair that btnOpen_Click reads back.
        /// </summary>
        private void btnAcc_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "RMSFile(*.rms)|*.rms|All files (*.*)|*.*";
            saveDialog.Title = "Save";
            saveDialog.ShowDialog();
            // A cancelled dialog leaves FileName empty, so nothing is written, but the split at
            // the end still runs on whatever name already holds.
            if (saveDialog.FileName != "")
            {
                // OpenFile creates the file only so its full name can be taken. The stream is
                // closed before File.CreateText opens the same path again and overwrites it.
                FileStream fileStream = (FileStream)saveDialog.OpenFile();
                FileInfo t = new FileInfo(fileStream.Name);
                name = t.Name;
                fileStream.Close();
                StreamWriter sw = File.CreateText(fileStream.Name);
                DataTable x = new DataTable("OutBoxItem");
                // Each grid column becomes a string column of the same name, so the table's column
                // order matches the cell indexes copied below.
                for (int o = 0; o < dataGridView3.ColumnCount; o++)
                {
                    x.Columns.Add(dataGridView3.Columns[o].Name, typeof(string));
                }
                DataRow dr = null;
                int y = dataGridView3.Columns.Count;

                foreach (DataGridViewRow rdr in dataGridView3.Rows)
                {
                    dr = x.NewRow();
                    for (int colcount = 0; colcount <= y - 1; colcount++)
                      
                    {
                        dr[colcount] = rdr.Cells[colcount].Value;
                    }
                    x.Rows.Add(dr);
                }
                // The schema is written with the data because btnOpen_Click calls ReadXmlSchema on
                // the same file to rebuild the columns before reading the rows.
                x.WriteXml(sw, XmlWriteMode.WriteSchema);
                sw.Close();

                if (!Directory.Exists(SentDirPath))
                {
                    Directory.CreateDirectory(SentDirPath);
                }
                // The path is built by plain concatenation, so SentDirPath has to end with a
                // directory separator for the file to land inside that directory.
                string path1 = SentDirPath + name;
                StreamWriter sw1 = File.CreateText(path1);
                DataTable x1 = new DataTable("OutBoxItem1");
                for (int o = 0; o < dataGridView2.ColumnCount; o++)
                {
                    x1.Columns.Add(dataGridView2.Columns[o].Name, typeof(string));
                }
                DataRow dr1 = null;
                int y1 = dataGridView2.Columns.Count;

                foreach (DataGridViewRow rdr in dataGridView2.Rows)
                {
                    dr1 = x1.NewRow();
                    for (int colcount1 = 0; colcount1 <= y1 - 1; colcount1++)
                    {
                        dr1[colcount1] = rdr.Cells[colcount1].Value;
                    }
                    x1.Rows.Add(dr1);
                }
                x1.WriteXml(sw1, XmlWriteMode.WriteSchema);
                sw1.Close();
            }
            // name keeps only the part before the first dot, so "list.rms" becomes "list" and
            // "a.b.rms" becomes "a".
            string[] strHeaderName = name.Split(new char[] { '.' }, 2);
            name = strHeaderName[0];
        }

        #endregion

        private void txtMessage_TextChanged(object sender, EventArgs e)
        {
            
                // label24 shows the current character count of the message, updated on every edit.
                label24.Text = this.txtMessage.Text.Length.ToString();
          



         }

        #region file open

        /// <summary>
        /// Loads a file saved by btnAcc_Click into dataGridView3 and its companion under
        /// SentDirPath into dataGridView2, replacing both grids' rows.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "RMSFile(*.rms)|*.rms|All files (*.*)|*.*";
            openDialog.FilterIndex = 1;
            openDialog.Multiselect = true;
            openDialog.ShowDialog();
            if (openDialog.FileName == "")
            {
                return;
            }
            // Multiselect is on, but only FileName, the first selected file, is read.
            FileStream x = (FileStream)openDialog.OpenFile();
            FileInfo t = new FileInfo(x.Name);
            name = t.Name;
            x.Close();

            DataTable dt = new DataTable("OutBoxItem");
            // The schema is read first so the table has its columns before ReadXml fills the rows.
            dt.ReadXmlSchema(x.Name);
            dt.ReadXml(x.Name);
            dataGridView3.Rows.Clear();
            DataRow row;
            // The loop stops one row short of the table's end, so a file holding 4 rows puts 3
            // rows into the grid.
            for (int m = 0; m < dt.Rows.Count - 1; m++)
            {
                row = dt.Rows[m];
                dataGridView3.Rows.Add(row.ItemArray);
            }
            // nextOutboxRow is set from the grid's row count after loading, so with a Rows.Count
            // of 4 the next outbox row is written at index 3.
            nextOutboxRow = dataGridView3.Rows.Count - 1;
            // The companion file is expected to exist, since btnAcc_Click writes it under
            // SentDirPath with the same file name for each save.
            string path1 = SentDirPath + name;

            DataTable dt1 = new DataTable("OutBoxItem1");
            dt1.ReadXmlSchema(path1);
            dt1.ReadXml(path1);
            dataGridView2.Rows.Clear();
            DataRow row1;
            for (int m = 0; m < dt1.Rows.Count - 1; m++)
            {
                row1 = dt1.Rows[m];
                dataGridView2.Rows.Add(row1.ItemArray);
            }
        }
        #endregion
        private void gboSendSMS_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exports every number in lstPhoneList to a new Excel workbook through interop and saves
        /// it to a fixed path, quitting Excel afterwards.
        /// </summary>
        private void label26_Click(object sender, EventArgs e)
        {

            Excel.Application excel;
            Excel._Workbook workbook;
            Excel._Worksheet worksheet;
            object misValue = System.Reflection.Missing.Value;

            excel = new Excel.ApplicationClass();
            workbook = excel.Workbooks.Add(misValue);
            worksheet = (Excel._Worksheet)workbook.ActiveSheet;                             
           
            // iRow stays 0 during the loop, so every number goes into the first column: item 0
            // lands in row 1, item 1 in row 2, and so on.
            int iRow = 0;
           
         
           
            for (int i = 0; i < lstPhoneList.Items.Count; i++)
            {
                worksheet.Cells[i + 1, iRow + 1] = lstPhoneList.Items[i].ToString();
                c1++;
            }
            iRow++;

            worksheet.Columns.AutoFit();
            string tempFile = @"D:\Randam1.xls";
            //Create file if Not Exists
            try
            {
                // OpenWrite creates the file if it does not exist; a failure is shown and ends the
                // export.
                System.IO.FileStream fs = System.IO.File.OpenWrite(tempFile);
                fs.Close();
            }
            catch (Exception ex)
            {
                excel.Quit();
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Any file left at the path is deleted so SaveAs writes a new file there.
            if (System.IO.File.Exists(tempFile))
            {
                System.IO.File.Delete(tempFile);
            }
            workbook.SaveAs(tempFile, Excel.XlFileFormat.xlWorkbookNormal, System.Type.Missing,
            System.Type.Missing, System.Type.Missing, System.Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange,
            System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing,
            System.Type.Missing);
            // The hidden Excel is ended once the workbook is saved.
            excel.Quit();
        }
        #endregion
        #endregion

        /// <summary>
        /// timer1 and timer2 hand control back and forth: each tick of timer1 turns itself off and
        /// turns timer2 on, and timer2's tick turns timer1 back on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string ms1 = dateTimePicker1.Value.Date.ToShortDateString() + " " + comboBox3.SelectedItem.ToString() + ":" + comboBox4.SelectedItem.ToString() + ":00 " + comboBox5.SelectedItem.ToString();
            string input = System.DateTime.Now.ToString();
            string[] span = input.Split(new char[] { '.' }, 2);
            timer2.Enabled = true;
            timer1.Enabled = false;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }
        /// <summary>
        /// Adds one outbox row per number in lstPhoneList with the message, status Waiting, and the
        /// current date and time, then empties the phone list and message and shows groupBox3.
        /// </summary>
        private void btnTime_Click(object sender, EventArgs e)
        {
            int b = lstPhoneList.Items.Count;
            int a = lstboxComList.Items.Count;
            for (int i = 0; i < b; i++)
            {
                dataGridView3.Rows.Add();
                // nextOutboxRow is the form-wide index of the next outbox row. It keeps growing across
                // calls and is reset by btnClear_Click and btnOpen_Click.
                dataGridView3.Rows[nextOutboxRow].Cells[0].Value = txtMessage.Text;
                dataGridView3.Rows[nextOutboxRow].Cells[1].Value = lstPhoneList.Items[i].ToString();
                dataGridView3.Rows[nextOutboxRow].Cells[2].Value = "Waiting";
                dataGridView3.Rows[nextOutboxRow].Cells[3].Value = System.DateTime.Now.Date.ToShortDateString();
                dataGridView3.Rows[nextOutboxRow].Cells[4].Value = System.DateTime.Now.ToLongTimeString();
                nextOutboxRow++;
            }
            // The phone list and message are cleared only after every row has been written,
            // because the loop reads both.
            lstPhoneList.Items.Clear();
            txtMessage.Text = "";
            groupBox3.Visible = true;
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {}

        private void button21_Click(object sender, EventArgs e)
        {
            groupBox3.Visible = false;
        }

        /// <summary>
        /// Mirrors a check change onto checkedListBox3 at the same index, so a phone and its port
        /// are checked together. Any new state other than Checked, including Indeterminate,
        /// unchecks the port.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            if (e.NewValue.ToString() == "Checked")
            {
                checkedListBox3.SetItemChecked(e.Index, true);
            }
            else
            {
                checkedListBox3.SetItemChecked(e.Index, false);
            }
        }

        private void label21_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            

        }
        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
       /// <summary>
       /// Same mirroring as checkedListBox1_ItemCheck, keeping checkedListBox3's port at the same
       /// index in step with the phone.
       /// </summary>
       private void checkedListBox1_ItemCheck_1(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue.ToString() == "Checked")
            {
                checkedListBox3.SetItemChecked(e.Index, true);
            }
            else
            {
                checkedListBox3.SetItemChecked(e.Index, false);
            }
        }

        private void progressBar1_Click(object sender, EventArgs e)
        {

        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // nextOutboxRow goes back to 0 together with the grid, so the next added row is written at
            // index 0.
            dataGridView3.Rows.Clear(); nextOutboxRow = 0;
            label17.Text = "0";
            label18.Text = "0";
            label20.Text = "0";
            label32.Text = "0";
            lblTime.Text = "00:00:00";
            tmrDigitalClock.Enabled = false;
        }
        private void dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Detects phones by opening each port name in cboPortName in turn, asking for its number
        /// and adding number and port name as a pair to checkedListBox1 and checkedListBox3, so the
        /// two lists share indexes.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            int portCount = cboPortName.Items.Count;
            PortPhoneMapper.Clear();
            checkedListBox1.Items.Clear();
            checkedListBox3.Items.Clear();
            for (int j = 0; j < portCount; j++)
            {
                // Every connected port in portList is closed on each pass, and the connected-phone
                // lists are cleared, so nothing stays connected during detection.
                foreach (SerialPort portItem in portList)
                {
                    gboPortSettings.Enabled = true;
                    objclsSMS.ClosePort(portItem);
                }
                lstboxComList.Items.Clear();
                listBox1.Items.Clear();
                progressBar1.Maximum = portCount;
                try
                {
                    port = objclsSMSS.OpenPort(cboPortName.Items[j].ToString(), Convert.ToInt32(cboBaudRate.Text), Convert.ToInt32(cboDataBits.Text), Convert.ToInt32(txtReadTimeOut.Text), Convert.ToInt32(txtWriteTimeOut.Text));
                    if (port.IsOpen)
                    {
                        gboPortSettings.Enabled = true;
                        string strPhoneNumber = objclsSMSS.GetPhoneNumber(port);
                        if (strPhoneNumber != null)
                        {
                            // The number is trimmed in steps. Traced on "x=\"123\"\r\nOK":
                            // everything up to and including the first "=" is dropped, then CR,
                            // LF, "OK" and quotes are removed, leaving "123". When the reply
                            // contains "AT+", its first 7 characters are removed first.
                            if (strPhoneNumber.IndexOf("AT+", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                strPhoneNumber = strPhoneNumber.Remove(0, 7);
                            }
                            if (strPhoneNumber.Contains("="))
                            {
                                int idx = strPhoneNumber.IndexOf("=");
                                strPhoneNumber = strPhoneNumber.Remove(0, idx + 1);
                            }
                            strPhoneNumber = strPhoneNumber.Replace("\r", "");
                            strPhoneNumber = strPhoneNumber.Replace("\n", "");
                            strPhoneNumber = strPhoneNumber.Replace("OK", "");
                            strPhoneNumber = strPhoneNumber.Replace("\"", "");
                            strPhoneNumber = strPhoneNumber.Trim();
                            // PortPhoneMapper keeps the first number seen for a port name, while
                            // the list boxes still get every pair.
                            if (!PortPhoneMapper.ContainsKey(port.PortName))
                            {
                                PortPhoneMapper.Add(port.PortName, strPhoneNumber);
                            }
                           
                            checkedListBox1.Items.Add(strPhoneNumber);
                            checkedListBox3.Items.Add(port.PortName);
                          
                            
                            objclsSMSS.ClosePort(port);
                        }
                    }
                }
                catch
                {
                    objclsSMSS.ClosePort(port);
                }
                // The port is closed again after the try, whether or not a number was read.
                objclsSMSS.ClosePort(port);
                label37.Text = checkedListBox1.Items.Count.ToString();
                // The progress value is the loop index, so it ends at portCount - 1 and is set
                // back to 0 after the message.
                progressBar1.Value = j;
            }
            MessageBox.Show("All the available Phones are Detected", "Reach SMS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            progressBar1.Value = 0;
        }
        /// <summary>
        /// Connects the phones checked in checkedListBox1 through the ports at the same index in
        /// checkedListBox3, after closing and clearing what was connected. A port that fails to
        /// open is left out. The port settings stay disabled while a phone is connected.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (SerialPort portItem in portList)
            {
                objclsSMS.ClosePort(portItem);
            }
            portList.Clear();
            ConnectedPhonePortMapper.Clear();
            lstboxComList.Items.Clear();
            listBox1.Items.Clear();
            // The same index is used in both lists because button23_Click adds each phone and its
            // port as a pair at matching positions.
            foreach (int index in checkedListBox1.CheckedIndices)
            {
                string portName = checkedListBox3.Items[index].ToString();
                string phoneNumber = checkedListBox1.Items[index].ToString();
                try
                {
                    SerialPort connectedPort = objclsSMS.OpenPort(portName, Convert.ToInt32(cboBaudRate.Text), Convert.ToInt32(cboDataBits.Text), Convert.ToInt32(txtReadTimeOut.Text), Convert.ToInt32(txtWriteTimeOut.Text));
                    portList.Add(connectedPort);
                    // The indexer overwrites any earlier entry for the port name instead of
                    // throwing on a duplicate key.
                    ConnectedPhonePortMapper[portName] = phoneNumber;
                    lstboxComList.Items.Add(portName);
                    listBox1.Items.Add(phoneNumber);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The " + phoneNumber + " Phone on " + portName + " could not be connected: " + ex.Message, "Reach SMS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            gboPortSettings.Enabled = portList.Count == 0;
        }

        /// <summary>
        /// Disposes the form on its own thread, then closes it and ends the application's message
        /// loops.
        /// </summary>
        private void ReachSMS_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new MethodInvoker(() => { this.Dispose(); }));
            this.Close();
            Application.Exit();
        }
        private void button20_Click(object sender, EventArgs e)
        {

        }
        private void ReachSMS_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new Flash instance is created here and then closed and disposed.
            Flash objFlash = new Flash();
            objFlash.Close();
            objFlash.Dispose();
        }
        private void gboConnectionStatus_Enter(object sender, EventArgs e)
        {

        }
        private void label19_Click(object sender, EventArgs e)
        {

        }

        private void tbPortSettings_Click(object sender, EventArgs e)
        {

        }
        private void btnQueueOk_Click(object sender, EventArgs e)
        {
           // A background thread hands MoveMessageToOutbox to the form's thread, which owns the
           // controls and nextOutboxRow that it reads and changes.
           System.Threading.Thread QueuingThread = new Thread(() => Invoke(new MethodInvoker(MoveMessageToOutbox)));
            QueuingThread.IsBackground = true;
            QueuingThread.Start();
            gbqueue.Hide();
        }
        /// <summary>
        /// Adds one outbox row per number in lstPhoneList and assigns each row a port in turn from
        /// those whose connected phone is checked in clbQueuePhones. Without a checked phone it
        /// only shows a prompt.
        /// </summary>
        public void MoveMessageToOutbox()
        {
            if (clbQueuePhones.CheckedItems.Count > 0)
            {
                int phonebookcount = lstPhoneList.Items.Count;

                progressBar1.Maximum = phonebookcount;
                List<string> portitemList = new List<string>();
                // A port is used only if the number it was connected with in btnOK_Click is among
                // the numbers checked in clbQueuePhones.
                foreach (KeyValuePair<string, string> item in ConnectedPhonePortMapper)
                {
                    if (clbQueuePhones.CheckedItems.Contains(item.Value))
                        portitemList.Add(item.Key);
                }
                int q = 0;
                int qmax = portitemList.Count - 1;
                // q cycles through portitemList and wraps at qmax, so with 2 ports and 5 numbers
                // the rows get ports 0, 1, 0, 1, 0.
                for (int i = 0; i < phonebookcount; i++)
                {
                    dataGridView3.Rows.Add();
                    dataGridView3.Rows[nextOutboxRow].Cells[0].Value = txtMessage.Text;
                    dataGridView3.Rows[nextOutboxRow].Cells[1].Value = lstPhoneList.Items[i].ToString();
                    dataGridView3.Rows[nextOutboxRow].Cells[2].Value = "Waiting";
                    dataGridView3.Rows[nextOutboxRow].Cells[3].Value = System.DateTime.Now.Date.ToShortDateString();
                    dataGridView3.Rows[nextOutboxRow].Cells[4].Value = System.DateTime.Now.ToLongTimeString();
                    // Column 6 holds the port name that row is queued on.
                    dataGridView3.Rows[nextOutboxRow].Cells[6].Value = portitemList[q];
                    if (q == qmax)
                        q = 0;
                    else
                        q++;
                    nextOutboxRow++;
                    progressBar1.Value = i;
                }
                MessageBox.Show("Successfully Added in Queue", "Reach SMS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0;
                // label32 shows the grid's row count minus one after queuing.
                label32.Text = (dataGridView3.Rows.Count - 1).ToString();
            }
            else
            {
                MessageBox.Show("Choose a phone to move the message to Queue", "Reach SMS", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        private void btnQueueCancel_Click(object sender, EventArgs e)
        {
            gbqueue.Hide();
        }

      

        private void lstPhoneList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // label34 shows how many numbers the phone list holds, refreshed when the selection
            // changes.
            label34.Text = lstPhoneList.Items.Count.ToString();
        }

        private void button25_Click(object sender, EventArgs e)
        {
            // Sets the start time that tmrDigitalClock_Tick measures from, which starts the
            // elapsed-time display.
            starttime = System.DateTime.Now;
        }

        /// <summary>
        /// Shows the time since starttime on each tick. DateTime.MinValue means no start time has
        /// been set, so the label is left unchanged.
        /// </summary>
        private void tmrDigitalClock_Tick(object sender, EventArgs e)
        {
            if (starttime != DateTime.MinValue)
            {
                stoptime = System.DateTime.Now;
                TimeSpan duration = stoptime.Subtract(starttime);
                lblTime.Text = ReadableDuration(duration);
            }
        }

        /// <summary>
        /// Formats hours, minutes and seconds as two-digit fields, so 1 h 2 min 5 s gives
        /// "01:02:05". Only the Hours component is used, so 26 hours shows as "02".
        /// </summary>
        string ReadableDuration(TimeSpan duration)
        {
            string str_hours = duration.Hours.ToString().PadLeft(2, '0');
            string str_minutes = duration.Minutes.ToString().PadLeft(2, '0');
            string str_seconds = duration.Seconds.ToString().PadLeft(2, '0');
            return str_hours + ":" + str_minutes + ":" + str_seconds;
        }
        /// <summary>
        /// Adds up hours, minutes and fractional seconds as minutes, so 1 h 30 min 30 s gives 60 +
        /// 30 + 0.5 = 90.5. Dividing by 60.0 keeps the fraction that integer division would drop.
        /// </summary>
        double DurationMinutes(TimeSpan duration)
        {
            return (duration.Hours * 60) + duration.Minutes + (duration.Seconds / 60.0);
        }

        private void button13_Click(object sender, EventArgs e)
        {
             
        }

        private void button25_Click_1(object sender, EventArgs e)
        {
            // Empties dataGridView2, the grid that btnAcc_Click saves under SentDirPath.
            dataGridView2.Rows.Clear();
        }

        private void LongSMS_enable_CheckedChanged(object sender, EventArgs e)
        {
            // Long messages may run to 1000 characters. Otherwise the box is held to 160, the
            // length of one standard SMS.
            if (LongSMS_enable.Checked)
            {
                txtMessage.MaxLength = 1000;
            }
            else
            {
                txtMessage.MaxLength= 160;
            }
        }

        private void lstPhoneList_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void custommsg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen preset text is appended to the current message rather than replacing it.
            txtMessage.Text = txtMessage.Text + this.custommsg.SelectedItem;
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
