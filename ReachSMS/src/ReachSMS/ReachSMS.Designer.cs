namespace ReachSMS
{
    partial class ReachSMS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbSendSMS = new System.Windows.Forms.TabPage();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.btnretcance = new System.Windows.Forms.Button();
            this.GroupBox6 = new System.Windows.Forms.GroupBox();
            this.ComboBox2 = new System.Windows.Forms.ComboBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lstPhoneList = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.Removedupli_chk = new System.Windows.Forms.CheckBox();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.btnRancancel = new System.Windows.Forms.Button();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCSVFolderPath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCSVFilePath = new System.Windows.Forms.TextBox();
            this.btnOpenFileDlg = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDelimiter = new System.Windows.Forms.TextBox();
            this.cbColNameHeader = new System.Windows.Forms.CheckBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnPhnCancel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.button21 = new System.Windows.Forms.Button();
            this.gbqueue = new System.Windows.Forms.GroupBox();
            this.clbQueuePhones = new System.Windows.Forms.CheckedListBox();
            this.btnQueueOk = new System.Windows.Forms.Button();
            this.btnQueueCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.LongSMS_enable = new System.Windows.Forms.CheckBox();
            this.Custommessage = new System.Windows.Forms.CheckBox();
            this.custommsg = new System.Windows.Forms.ComboBox();
            this.cbIsQueueEnabled = new System.Windows.Forms.CheckBox();
            this.btnoutbox = new System.Windows.Forms.Button();
            this.btnTime = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGridView_preView = new System.Windows.Forms.DataGridView();
            this.label9 = new System.Windows.Forms.Label();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label10 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnSendSMS = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.btnAcc = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.tbPortSettings = new System.Windows.Forms.TabPage();
            this.gboPortSettings = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cboPortName = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cboBaudRate = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cboDataBits = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtReadTimeOut = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtWriteTimeOut = new System.Windows.Forms.TextBox();
            this.button23 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.label29 = new System.Windows.Forms.Label();
            this.checkedListBox3 = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.lstboxComList = new System.Windows.Forms.ListBox();
            this.label31 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.tbSentItems = new System.Windows.Forms.TabPage();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRe = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.openFileDialogCSVFilePath = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.tmrDigitalClock = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tbSendSMS.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox6.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbqueue.SuspendLayout();
            this.tbPortSettings.SuspendLayout();
            this.gboPortSettings.SuspendLayout();
            this.tbSentItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_preView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbSendSMS);
            this.tabControl1.Controls.Add(this.tbPortSettings);
            this.tabControl1.Controls.Add(this.tbSentItems);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(976, 610);
            this.tabControl1.TabIndex = 0;
            // 
            // tbSendSMS
            // 
            this.tbSendSMS.Controls.Add(this.GroupBox4);
            this.tbSendSMS.Controls.Add(this.GroupBox6);
            this.tbSendSMS.Controls.Add(this.label1);
            this.tbSendSMS.Controls.Add(this.lstPhoneList);
            this.tbSendSMS.Controls.Add(this.label2);
            this.tbSendSMS.Controls.Add(this.label34);
            this.tbSendSMS.Controls.Add(this.textBox1);
            this.tbSendSMS.Controls.Add(this.button3);
            this.tbSendSMS.Controls.Add(this.button2);
            this.tbSendSMS.Controls.Add(this.button4);
            this.tbSendSMS.Controls.Add(this.button7);
            this.tbSendSMS.Controls.Add(this.button6);
            this.tbSendSMS.Controls.Add(this.button8);
            this.tbSendSMS.Controls.Add(this.Removedupli_chk);
            this.tbSendSMS.Controls.Add(this.GroupBox5);
            this.tbSendSMS.Controls.Add(this.GroupBox2);
            this.tbSendSMS.Controls.Add(this.groupBox3);
            this.tbSendSMS.Controls.Add(this.gbqueue);
            this.tbSendSMS.Controls.Add(this.label3);
            this.tbSendSMS.Controls.Add(this.txtMessage);
            this.tbSendSMS.Controls.Add(this.label4);
            this.tbSendSMS.Controls.Add(this.label24);
            this.tbSendSMS.Controls.Add(this.LongSMS_enable);
            this.tbSendSMS.Controls.Add(this.Custommessage);
            this.tbSendSMS.Controls.Add(this.custommsg);
            this.tbSendSMS.Controls.Add(this.cbIsQueueEnabled);
            this.tbSendSMS.Controls.Add(this.btnoutbox);
            this.tbSendSMS.Controls.Add(this.btnTime);
            this.tbSendSMS.Controls.Add(this.label5);
            this.tbSendSMS.Controls.Add(this.dataGridView_preView);
            this.tbSendSMS.Controls.Add(this.label9);
            this.tbSendSMS.Controls.Add(this.dataGridView3);
            this.tbSendSMS.Controls.Add(this.label10);
            this.tbSendSMS.Controls.Add(this.label17);
            this.tbSendSMS.Controls.Add(this.label11);
            this.tbSendSMS.Controls.Add(this.label18);
            this.tbSendSMS.Controls.Add(this.label12);
            this.tbSendSMS.Controls.Add(this.label20);
            this.tbSendSMS.Controls.Add(this.label13);
            this.tbSendSMS.Controls.Add(this.label32);
            this.tbSendSMS.Controls.Add(this.label14);
            this.tbSendSMS.Controls.Add(this.lblTime);
            this.tbSendSMS.Controls.Add(this.btnSendSMS);
            this.tbSendSMS.Controls.Add(this.button18);
            this.tbSendSMS.Controls.Add(this.btnAcc);
            this.tbSendSMS.Controls.Add(this.btnOpen);
            this.tbSendSMS.Controls.Add(this.btnClear);
            this.tbSendSMS.Location = new System.Drawing.Point(4, 22);
            this.tbSendSMS.Name = "tbSendSMS";
            this.tbSendSMS.Padding = new System.Windows.Forms.Padding(3);
            this.tbSendSMS.Size = new System.Drawing.Size(968, 584);
            this.tbSendSMS.TabIndex = 1;
            this.tbSendSMS.Text = "Send SMS";
            this.tbSendSMS.UseVisualStyleBackColor = true;
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.ComboBox1);
            this.GroupBox4.Controls.Add(this.btnretcance);
            this.GroupBox4.Location = new System.Drawing.Point(6, 370);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(220, 90);
            this.GroupBox4.TabIndex = 2;
            this.GroupBox4.Text = "Load Group";
            this.GroupBox4.Visible = false;
            // 
            // ComboBox1
            // 
            this.ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox1.FormattingEnabled = true;
            this.ComboBox1.Location = new System.Drawing.Point(10, 22);
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.Size = new System.Drawing.Size(200, 21);
            this.ComboBox1.TabIndex = 3;
            this.ComboBox1.SelectedIndexChanged += new System.EventHandler(this.ComboBox1_SelectedIndexChanged);
            // 
            // btnretcance
            // 
            this.btnretcance.Location = new System.Drawing.Point(135, 55);
            this.btnretcance.Name = "btnretcance";
            this.btnretcance.Size = new System.Drawing.Size(75, 25);
            this.btnretcance.TabIndex = 4;
            this.btnretcance.Text = "Cancel";
            this.btnretcance.UseVisualStyleBackColor = true;
            this.btnretcance.Click += new System.EventHandler(this.btnretcance_Click);
            // 
            // GroupBox6
            // 
            this.GroupBox6.Controls.Add(this.ComboBox2);
            this.GroupBox6.Controls.Add(this.btnDel);
            this.GroupBox6.Controls.Add(this.button12);
            this.GroupBox6.Location = new System.Drawing.Point(6, 370);
            this.GroupBox6.Name = "GroupBox6";
            this.GroupBox6.Size = new System.Drawing.Size(220, 90);
            this.GroupBox6.TabIndex = 5;
            this.GroupBox6.Text = "Delete Group";
            this.GroupBox6.Visible = false;
            // 
            // ComboBox2
            // 
            this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox2.FormattingEnabled = true;
            this.ComboBox2.Location = new System.Drawing.Point(10, 22);
            this.ComboBox2.Name = "ComboBox2";
            this.ComboBox2.Size = new System.Drawing.Size(200, 21);
            this.ComboBox2.TabIndex = 6;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(54, 55);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 25);
            this.btnDel.TabIndex = 7;
            this.btnDel.Text = "Delete";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(135, 55);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(75, 25);
            this.button12.TabIndex = 8;
            this.button12.Text = "Cancel";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Phone Numbers";
            // 
            // lstPhoneList
            // 
            this.lstPhoneList.FormattingEnabled = true;
            this.lstPhoneList.Location = new System.Drawing.Point(6, 26);
            this.lstPhoneList.Name = "lstPhoneList";
            this.lstPhoneList.Size = new System.Drawing.Size(220, 290);
            this.lstPhoneList.TabIndex = 10;
            this.lstPhoneList.SelectedIndexChanged += new System.EventHandler(this.lstPhoneList_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 323);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Count:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(52, 323);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(10, 13);
            this.label34.TabIndex = 12;
            this.label34.Text = "0";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(6, 342);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(220, 20);
            this.textBox1.TabIndex = 13;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(6, 370);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(72, 25);
            this.button3.TabIndex = 14;
            this.button3.Text = "Import...";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(80, 370);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(72, 25);
            this.button2.TabIndex = 15;
            this.button2.Text = "Remove";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(154, 370);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(72, 25);
            this.button4.TabIndex = 16;
            this.button4.Text = "Clear";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(6, 400);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(72, 25);
            this.button7.TabIndex = 17;
            this.button7.Text = "Save Group";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(80, 400);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(72, 25);
            this.button6.TabIndex = 18;
            this.button6.Text = "Load Group";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(154, 400);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(72, 25);
            this.button8.TabIndex = 19;
            this.button8.Text = "Del Group";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // Removedupli_chk
            // 
            this.Removedupli_chk.AutoSize = true;
            this.Removedupli_chk.Location = new System.Drawing.Point(6, 432);
            this.Removedupli_chk.Name = "Removedupli_chk";
            this.Removedupli_chk.Size = new System.Drawing.Size(129, 17);
            this.Removedupli_chk.TabIndex = 20;
            this.Removedupli_chk.Text = "Remove duplicates";
            this.Removedupli_chk.UseVisualStyleBackColor = true;
            // 
            // GroupBox5
            // 
            this.GroupBox5.Controls.Add(this.label26);
            this.GroupBox5.Controls.Add(this.btnRancancel);
            this.GroupBox5.Location = new System.Drawing.Point(6, 458);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(220, 52);
            this.GroupBox5.TabIndex = 21;
            this.GroupBox5.Text = "Export";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label26.ForeColor = System.Drawing.Color.Blue;
            this.label26.Location = new System.Drawing.Point(10, 22);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(128, 13);
            this.label26.TabIndex = 22;
            this.label26.Text = "Export list to Excel";
            this.label26.Click += new System.EventHandler(this.label26_Click);
            // 
            // btnRancancel
            // 
            this.btnRancancel.Location = new System.Drawing.Point(186, 17);
            this.btnRancancel.Name = "btnRancancel";
            this.btnRancancel.Size = new System.Drawing.Size(26, 23);
            this.btnRancancel.TabIndex = 23;
            this.btnRancancel.Text = "X";
            this.btnRancancel.UseVisualStyleBackColor = true;
            this.btnRancancel.Click += new System.EventHandler(this.btnRancancel_Click);
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.label6);
            this.GroupBox2.Controls.Add(this.txtCSVFolderPath);
            this.GroupBox2.Controls.Add(this.label7);
            this.GroupBox2.Controls.Add(this.txtCSVFilePath);
            this.GroupBox2.Controls.Add(this.btnOpenFileDlg);
            this.GroupBox2.Controls.Add(this.label8);
            this.GroupBox2.Controls.Add(this.txtDelimiter);
            this.GroupBox2.Controls.Add(this.cbColNameHeader);
            this.GroupBox2.Controls.Add(this.btnImport);
            this.GroupBox2.Controls.Add(this.btnPhnCancel);
            this.GroupBox2.Location = new System.Drawing.Point(240, 26);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(320, 230);
            this.GroupBox2.TabIndex = 24;
            this.GroupBox2.Text = "Import Phone Numbers";
            this.GroupBox2.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Folder";
            // 
            // txtCSVFolderPath
            // 
            this.txtCSVFolderPath.Location = new System.Drawing.Point(80, 22);
            this.txtCSVFolderPath.Name = "txtCSVFolderPath";
            this.txtCSVFolderPath.Size = new System.Drawing.Size(230, 20);
            this.txtCSVFolderPath.TabIndex = 26;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 27;
            this.label7.Text = "File";
            // 
            // txtCSVFilePath
            // 
            this.txtCSVFilePath.Location = new System.Drawing.Point(80, 52);
            this.txtCSVFilePath.Name = "txtCSVFilePath";
            this.txtCSVFilePath.Size = new System.Drawing.Size(150, 20);
            this.txtCSVFilePath.TabIndex = 28;
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.Location = new System.Drawing.Point(235, 50);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(75, 25);
            this.btnOpenFileDlg.TabIndex = 29;
            this.btnOpenFileDlg.Text = "Browse...";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "Delimiter";
            // 
            // txtDelimiter
            // 
            this.txtDelimiter.Location = new System.Drawing.Point(80, 82);
            this.txtDelimiter.Name = "txtDelimiter";
            this.txtDelimiter.Size = new System.Drawing.Size(40, 20);
            this.txtDelimiter.TabIndex = 31;
            this.txtDelimiter.Text = ",";
            // 
            // cbColNameHeader
            // 
            this.cbColNameHeader.AutoSize = true;
            this.cbColNameHeader.Location = new System.Drawing.Point(10, 112);
            this.cbColNameHeader.Name = "cbColNameHeader";
            this.cbColNameHeader.Size = new System.Drawing.Size(203, 17);
            this.cbColNameHeader.TabIndex = 32;
            this.cbColNameHeader.Text = "First line holds column names";
            this.cbColNameHeader.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(154, 190);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 25);
            this.btnImport.TabIndex = 33;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnPhnCancel
            // 
            this.btnPhnCancel.Location = new System.Drawing.Point(235, 190);
            this.btnPhnCancel.Name = "btnPhnCancel";
            this.btnPhnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnPhnCancel.TabIndex = 34;
            this.btnPhnCancel.Text = "Cancel";
            this.btnPhnCancel.UseVisualStyleBackColor = true;
            this.btnPhnCancel.Click += new System.EventHandler(this.btnPhnCancel_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dateTimePicker1);
            this.groupBox3.Controls.Add(this.comboBox3);
            this.groupBox3.Controls.Add(this.comboBox4);
            this.groupBox3.Controls.Add(this.comboBox5);
            this.groupBox3.Controls.Add(this.button21);
            this.groupBox3.Location = new System.Drawing.Point(240, 26);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(320, 120);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.Text = "Schedule";
            this.groupBox3.Visible = false;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(10, 22);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker1.TabIndex = 36;
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.comboBox3.Location = new System.Drawing.Point(10, 55);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(50, 21);
            this.comboBox3.TabIndex = 37;
            this.comboBox3.Text = "12";
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "00",
            "15",
            "30",
            "45"});
            this.comboBox4.Location = new System.Drawing.Point(66, 55);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(50, 21);
            this.comboBox4.TabIndex = 38;
            this.comboBox4.Text = "00";
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "AM",
            "PM"});
            this.comboBox5.Location = new System.Drawing.Point(122, 55);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(50, 21);
            this.comboBox5.TabIndex = 39;
            this.comboBox5.Text = "AM";
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(235, 85);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(75, 25);
            this.button21.TabIndex = 40;
            this.button21.Text = "OK";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // gbqueue
            // 
            this.gbqueue.Controls.Add(this.clbQueuePhones);
            this.gbqueue.Controls.Add(this.btnQueueOk);
            this.gbqueue.Controls.Add(this.btnQueueCancel);
            this.gbqueue.Location = new System.Drawing.Point(240, 26);
            this.gbqueue.Name = "gbqueue";
            this.gbqueue.Size = new System.Drawing.Size(320, 230);
            this.gbqueue.TabIndex = 41;
            this.gbqueue.Text = "Queue to Phones";
            this.gbqueue.Visible = false;
            // 
            // clbQueuePhones
            // 
            this.clbQueuePhones.CheckOnClick = true;
            this.clbQueuePhones.FormattingEnabled = true;
            this.clbQueuePhones.Location = new System.Drawing.Point(10, 22);
            this.clbQueuePhones.Name = "clbQueuePhones";
            this.clbQueuePhones.Size = new System.Drawing.Size(300, 154);
            this.clbQueuePhones.TabIndex = 42;
            // 
            // btnQueueOk
            // 
            this.btnQueueOk.Location = new System.Drawing.Point(154, 190);
            this.btnQueueOk.Name = "btnQueueOk";
            this.btnQueueOk.Size = new System.Drawing.Size(75, 25);
            this.btnQueueOk.TabIndex = 43;
            this.btnQueueOk.Text = "OK";
            this.btnQueueOk.UseVisualStyleBackColor = true;
            this.btnQueueOk.Click += new System.EventHandler(this.btnQueueOk_Click);
            // 
            // btnQueueCancel
            // 
            this.btnQueueCancel.Location = new System.Drawing.Point(235, 190);
            this.btnQueueCancel.Name = "btnQueueCancel";
            this.btnQueueCancel.Size = new System.Drawing.Size(75, 25);
            this.btnQueueCancel.TabIndex = 44;
            this.btnQueueCancel.Text = "Cancel";
            this.btnQueueCancel.UseVisualStyleBackColor = true;
            this.btnQueueCancel.Click += new System.EventHandler(this.btnQueueCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(240, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 45;
            this.label3.Text = "Message";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(240, 26);
            this.txtMessage.MaxLength = 160;
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(320, 120);
            this.txtMessage.TabIndex = 46;
            this.txtMessage.TextChanged += new System.EventHandler(this.txtMessage_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(240, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Characters:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(310, 152);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(10, 13);
            this.label24.TabIndex = 48;
            this.label24.Text = "0";
            // 
            // LongSMS_enable
            // 
            this.LongSMS_enable.AutoSize = true;
            this.LongSMS_enable.Location = new System.Drawing.Point(400, 150);
            this.LongSMS_enable.Name = "LongSMS_enable";
            this.LongSMS_enable.Size = new System.Drawing.Size(73, 17);
            this.LongSMS_enable.TabIndex = 49;
            this.LongSMS_enable.Text = "Long SMS";
            this.LongSMS_enable.UseVisualStyleBackColor = true;
            this.LongSMS_enable.CheckedChanged += new System.EventHandler(this.LongSMS_enable_CheckedChanged);
            // 
            // Custommessage
            // 
            this.Custommessage.AutoSize = true;
            this.Custommessage.Location = new System.Drawing.Point(240, 175);
            this.Custommessage.Name = "Custommessage";
            this.Custommessage.Size = new System.Drawing.Size(110, 17);
            this.Custommessage.TabIndex = 50;
            this.Custommessage.Text = "Custom message";
            this.Custommessage.UseVisualStyleBackColor = true;
            // 
            // custommsg
            // 
            this.custommsg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.custommsg.FormattingEnabled = true;
            this.custommsg.Items.AddRange(new object[] {
            "Parameter#1",
            "Parameter#2",
            "Parameter#3"});
            this.custommsg.Location = new System.Drawing.Point(380, 173);
            this.custommsg.Name = "custommsg";
            this.custommsg.Size = new System.Drawing.Size(180, 21);
            this.custommsg.TabIndex = 51;
            this.custommsg.SelectedIndexChanged += new System.EventHandler(this.custommsg_SelectedIndexChanged);
            // 
            // cbIsQueueEnabled
            // 
            this.cbIsQueueEnabled.AutoSize = true;
            this.cbIsQueueEnabled.Location = new System.Drawing.Point(240, 200);
            this.cbIsQueueEnabled.Name = "cbIsQueueEnabled";
            this.cbIsQueueEnabled.Size = new System.Drawing.Size(117, 17);
            this.cbIsQueueEnabled.TabIndex = 52;
            this.cbIsQueueEnabled.Text = "Queue to phones";
            this.cbIsQueueEnabled.UseVisualStyleBackColor = true;
            // 
            // btnoutbox
            // 
            this.btnoutbox.Location = new System.Drawing.Point(240, 225);
            this.btnoutbox.Name = "btnoutbox";
            this.btnoutbox.Size = new System.Drawing.Size(110, 25);
            this.btnoutbox.TabIndex = 53;
            this.btnoutbox.Text = "Move to Outbox";
            this.btnoutbox.UseVisualStyleBackColor = true;
            this.btnoutbox.Click += new System.EventHandler(this.btnoutbox_Click);
            // 
            // btnTime
            // 
            this.btnTime.Location = new System.Drawing.Point(360, 225);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new System.Drawing.Size(90, 25);
            this.btnTime.TabIndex = 54;
            this.btnTime.Text = "Schedule";
            this.btnTime.UseVisualStyleBackColor = true;
            this.btnTime.Click += new System.EventHandler(this.btnTime_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(240, 258);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 55;
            this.label5.Text = "Import Preview";
            // 
            // dataGridView_preView
            // 
            this.dataGridView_preView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_preView.Location = new System.Drawing.Point(240, 276);
            this.dataGridView_preView.Name = "dataGridView_preView";
            this.dataGridView_preView.ReadOnly = true;
            this.dataGridView_preView.Size = new System.Drawing.Size(320, 300);
            this.dataGridView_preView.TabIndex = 56;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(574, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 57;
            this.label9.Text = "Outbox";
            // 
            // dataGridView3
            // 
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.dataGridView3.Location = new System.Drawing.Point(574, 26);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(388, 420);
            this.dataGridView3.TabIndex = 58;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Message";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Phone Number";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Status";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Date";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Time";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Sent Time";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Port";
            this.Column7.Name = "Column7";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(574, 455);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 59;
            this.label10.Text = "Total:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(620, 455);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(10, 13);
            this.label17.TabIndex = 60;
            this.label17.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(670, 455);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 61;
            this.label11.Text = "Sent:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(710, 455);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(10, 13);
            this.label18.TabIndex = 62;
            this.label18.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(760, 455);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 63;
            this.label12.Text = "Remaining:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(830, 455);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(10, 13);
            this.label20.TabIndex = 64;
            this.label20.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(574, 478);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 13);
            this.label13.TabIndex = 65;
            this.label13.Text = "Queued / Failed:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(680, 478);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(10, 13);
            this.label32.TabIndex = 66;
            this.label32.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(760, 478);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 67;
            this.label14.Text = "Time:";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(800, 478);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(53, 13);
            this.lblTime.TabIndex = 68;
            this.lblTime.Text = "00:00:00";
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Location = new System.Drawing.Point(574, 505);
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.Size = new System.Drawing.Size(74, 25);
            this.btnSendSMS.TabIndex = 69;
            this.btnSendSMS.Text = "Send";
            this.btnSendSMS.UseVisualStyleBackColor = true;
            this.btnSendSMS.Click += new System.EventHandler(this.btnSendSMS_Click_1);
            // 
            // button18
            // 
            this.button18.Enabled = false;
            this.button18.Location = new System.Drawing.Point(652, 505);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(74, 25);
            this.button18.TabIndex = 70;
            this.button18.Text = "Stop";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // btnAcc
            // 
            this.btnAcc.Location = new System.Drawing.Point(730, 505);
            this.btnAcc.Name = "btnAcc";
            this.btnAcc.Size = new System.Drawing.Size(74, 25);
            this.btnAcc.TabIndex = 71;
            this.btnAcc.Text = "Save";
            this.btnAcc.UseVisualStyleBackColor = true;
            this.btnAcc.Click += new System.EventHandler(this.btnAcc_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(808, 505);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(74, 25);
            this.btnOpen.TabIndex = 72;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(886, 505);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(74, 25);
            this.btnClear.TabIndex = 73;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tbPortSettings
            // 
            this.tbPortSettings.Controls.Add(this.gboPortSettings);
            this.tbPortSettings.Controls.Add(this.button23);
            this.tbPortSettings.Controls.Add(this.label27);
            this.tbPortSettings.Controls.Add(this.label37);
            this.tbPortSettings.Controls.Add(this.label28);
            this.tbPortSettings.Controls.Add(this.checkedListBox1);
            this.tbPortSettings.Controls.Add(this.label29);
            this.tbPortSettings.Controls.Add(this.checkedListBox3);
            this.tbPortSettings.Controls.Add(this.btnOK);
            this.tbPortSettings.Controls.Add(this.label30);
            this.tbPortSettings.Controls.Add(this.lstboxComList);
            this.tbPortSettings.Controls.Add(this.label31);
            this.tbPortSettings.Controls.Add(this.listBox1);
            this.tbPortSettings.Location = new System.Drawing.Point(4, 22);
            this.tbPortSettings.Name = "tbPortSettings";
            this.tbPortSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tbPortSettings.Size = new System.Drawing.Size(968, 584);
            this.tbPortSettings.TabIndex = 74;
            this.tbPortSettings.Text = "Port Settings";
            this.tbPortSettings.UseVisualStyleBackColor = true;
            // 
            // gboPortSettings
            // 
            this.gboPortSettings.Controls.Add(this.label15);
            this.gboPortSettings.Controls.Add(this.cboPortName);
            this.gboPortSettings.Controls.Add(this.label16);
            this.gboPortSettings.Controls.Add(this.cboBaudRate);
            this.gboPortSettings.Controls.Add(this.label22);
            this.gboPortSettings.Controls.Add(this.cboDataBits);
            this.gboPortSettings.Controls.Add(this.label23);
            this.gboPortSettings.Controls.Add(this.txtReadTimeOut);
            this.gboPortSettings.Controls.Add(this.label25);
            this.gboPortSettings.Controls.Add(this.txtWriteTimeOut);
            this.gboPortSettings.Location = new System.Drawing.Point(6, 6);
            this.gboPortSettings.Name = "gboPortSettings";
            this.gboPortSettings.Size = new System.Drawing.Size(300, 190);
            this.gboPortSettings.TabIndex = 75;
            this.gboPortSettings.Text = "Port Settings";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 13);
            this.label15.TabIndex = 76;
            this.label15.Text = "Port";
            // 
            // cboPortName
            // 
            this.cboPortName.FormattingEnabled = true;
            this.cboPortName.Location = new System.Drawing.Point(130, 22);
            this.cboPortName.Name = "cboPortName";
            this.cboPortName.Size = new System.Drawing.Size(155, 21);
            this.cboPortName.TabIndex = 77;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 55);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 13);
            this.label16.TabIndex = 78;
            this.label16.Text = "Baud Rate";
            // 
            // cboBaudRate
            // 
            this.cboBaudRate.FormattingEnabled = true;
            this.cboBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cboBaudRate.Location = new System.Drawing.Point(130, 52);
            this.cboBaudRate.Name = "cboBaudRate";
            this.cboBaudRate.Size = new System.Drawing.Size(155, 21);
            this.cboBaudRate.TabIndex = 79;
            this.cboBaudRate.Text = "9600";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 85);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 13);
            this.label22.TabIndex = 80;
            this.label22.Text = "Data Bits";
            // 
            // cboDataBits
            // 
            this.cboDataBits.FormattingEnabled = true;
            this.cboDataBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cboDataBits.Location = new System.Drawing.Point(130, 82);
            this.cboDataBits.Name = "cboDataBits";
            this.cboDataBits.Size = new System.Drawing.Size(155, 21);
            this.cboDataBits.TabIndex = 81;
            this.cboDataBits.Text = "8";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 115);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(109, 13);
            this.label23.TabIndex = 82;
            this.label23.Text = "Read Timeout (ms)";
            // 
            // txtReadTimeOut
            // 
            this.txtReadTimeOut.Location = new System.Drawing.Point(130, 112);
            this.txtReadTimeOut.Name = "txtReadTimeOut";
            this.txtReadTimeOut.Size = new System.Drawing.Size(155, 20);
            this.txtReadTimeOut.TabIndex = 83;
            this.txtReadTimeOut.Text = "3000";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 145);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(115, 13);
            this.label25.TabIndex = 84;
            this.label25.Text = "Write Timeout (ms)";
            // 
            // txtWriteTimeOut
            // 
            this.txtWriteTimeOut.Location = new System.Drawing.Point(130, 142);
            this.txtWriteTimeOut.Name = "txtWriteTimeOut";
            this.txtWriteTimeOut.Size = new System.Drawing.Size(155, 20);
            this.txtWriteTimeOut.TabIndex = 85;
            this.txtWriteTimeOut.Text = "3000";
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(6, 205);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(110, 25);
            this.button23.TabIndex = 86;
            this.button23.Text = "Detect Phones";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(125, 210);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(103, 13);
            this.label27.TabIndex = 87;
            this.label27.Text = "Phones Detected:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(225, 210);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(10, 13);
            this.label37.TabIndex = 88;
            this.label37.Text = "0";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(320, 8);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 13);
            this.label28.TabIndex = 89;
            this.label28.Text = "Phones";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(320, 26);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(200, 184);
            this.checkedListBox1.TabIndex = 90;
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck_1);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(530, 8);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(35, 13);
            this.label29.TabIndex = 91;
            this.label29.Text = "Ports";
            // 
            // checkedListBox3
            // 
            this.checkedListBox3.FormattingEnabled = true;
            this.checkedListBox3.Location = new System.Drawing.Point(530, 26);
            this.checkedListBox3.Name = "checkedListBox3";
            this.checkedListBox3.Size = new System.Drawing.Size(150, 184);
            this.checkedListBox3.TabIndex = 92;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(320, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 25);
            this.btnOK.TabIndex = 93;
            this.btnOK.Text = "Connect";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(320, 255);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(97, 13);
            this.label30.TabIndex = 94;
            this.label30.Text = "Connected Ports";
            // 
            // lstboxComList
            // 
            this.lstboxComList.FormattingEnabled = true;
            this.lstboxComList.Location = new System.Drawing.Point(320, 273);
            this.lstboxComList.Name = "lstboxComList";
            this.lstboxComList.Size = new System.Drawing.Size(200, 160);
            this.lstboxComList.TabIndex = 95;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(530, 255);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(103, 13);
            this.label31.TabIndex = 96;
            this.label31.Text = "Connected Phones";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(530, 273);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(150, 160);
            this.listBox1.TabIndex = 97;
            // 
            // tbSentItems
            // 
            this.tbSentItems.Controls.Add(this.dataGridView2);
            this.tbSentItems.Controls.Add(this.btnRe);
            this.tbSentItems.Controls.Add(this.button25);
            this.tbSentItems.Location = new System.Drawing.Point(4, 22);
            this.tbSentItems.Name = "tbSentItems";
            this.tbSentItems.Padding = new System.Windows.Forms.Padding(3);
            this.tbSentItems.Size = new System.Drawing.Size(968, 584);
            this.tbSentItems.TabIndex = 98;
            this.tbSentItems.Text = "Sent Items";
            this.tbSentItems.UseVisualStyleBackColor = true;
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13});
            this.dataGridView2.Location = new System.Drawing.Point(6, 6);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(956, 530);
            this.dataGridView2.TabIndex = 99;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Message";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Phone Number";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Status";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Date";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Time";
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Port";
            this.Column13.Name = "Column13";
            // 
            // btnRe
            // 
            this.btnRe.Location = new System.Drawing.Point(6, 545);
            this.btnRe.Name = "btnRe";
            this.btnRe.Size = new System.Drawing.Size(110, 25);
            this.btnRe.TabIndex = 100;
            this.btnRe.Text = "Export Report";
            this.btnRe.UseVisualStyleBackColor = true;
            this.btnRe.Click += new System.EventHandler(this.btnRe_Click);
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(122, 545);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(75, 25);
            this.button25.TabIndex = 101;
            this.button25.Text = "Clear";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += new System.EventHandler(this.button25_Click_1);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 630);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(976, 18);
            this.progressBar1.TabIndex = 102;
            // 
            // openFileDialogCSVFilePath
            // 
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // tmrDigitalClock
            // 
            this.tmrDigitalClock.Interval = 1000;
            this.tmrDigitalClock.Tick += new System.EventHandler(this.tmrDigitalClock_Tick);
            // 
            // ReachSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.progressBar1);
            this.Name = "ReachSMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reach SMS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReachSMS_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReachSMS_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tbSendSMS.ResumeLayout(false);
            this.tbSendSMS.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.GroupBox6.ResumeLayout(false);
            this.GroupBox6.PerformLayout();
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbqueue.ResumeLayout(false);
            this.gbqueue.PerformLayout();
            this.tbPortSettings.ResumeLayout(false);
            this.tbPortSettings.PerformLayout();
            this.gboPortSettings.ResumeLayout(false);
            this.gboPortSettings.PerformLayout();
            this.tbSentItems.ResumeLayout(false);
            this.tbSentItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_preView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbSendSMS;
        private System.Windows.Forms.GroupBox GroupBox4;
        private System.Windows.Forms.ComboBox ComboBox1;
        private System.Windows.Forms.Button btnretcance;
        private System.Windows.Forms.GroupBox GroupBox6;
        private System.Windows.Forms.ComboBox ComboBox2;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstPhoneList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.CheckBox Removedupli_chk;
        private System.Windows.Forms.GroupBox GroupBox5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btnRancancel;
        private System.Windows.Forms.GroupBox GroupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCSVFolderPath;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCSVFilePath;
        private System.Windows.Forms.Button btnOpenFileDlg;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDelimiter;
        private System.Windows.Forms.CheckBox cbColNameHeader;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnPhnCancel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.GroupBox gbqueue;
        private System.Windows.Forms.CheckedListBox clbQueuePhones;
        private System.Windows.Forms.Button btnQueueOk;
        private System.Windows.Forms.Button btnQueueCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox LongSMS_enable;
        private System.Windows.Forms.CheckBox Custommessage;
        private System.Windows.Forms.ComboBox custommsg;
        private System.Windows.Forms.CheckBox cbIsQueueEnabled;
        private System.Windows.Forms.Button btnoutbox;
        private System.Windows.Forms.Button btnTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dataGridView_preView;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Button btnSendSMS;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button btnAcc;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TabPage tbPortSettings;
        private System.Windows.Forms.GroupBox gboPortSettings;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cboPortName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cboBaudRate;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cboDataBits;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtReadTimeOut;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtWriteTimeOut;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckedListBox checkedListBox3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ListBox lstboxComList;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TabPage tbSentItems;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.Button btnRe;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.OpenFileDialog openFileDialogCSVFilePath;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer tmrDigitalClock;
    }
}
