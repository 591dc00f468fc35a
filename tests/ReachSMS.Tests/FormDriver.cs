using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReachSMS.Tests
{
    /// <summary>
    /// Drives a ReachSMS form as a user does: finds controls by name, clicks them, and answers the
    /// dialogs that the handlers open. Under Mono, MessageBox, the VB InputBox and the file dialogs
    /// are forms in Application.OpenForms; a WinForms Timer keeps their texts, types the next answer
    /// into their text or file name box and presses their accept (or first) button.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly global::ReachSMS.ReachSMS Form = new global::ReachSMS.ReachSMS();
        public readonly List<string> Dialogs = new List<string>();
        public readonly Queue<string> Answers = new Queue<string>();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ReachSMS.Tests", Guid.NewGuid().ToString("N"));
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        readonly Dictionary<Form, string> answers = new Dictionary<Form, string>();

        public FormDriver()
        {
            // Mono's file dialogs start in the Desktop folder and open no file while it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            Directory.CreateDirectory(Folder);
            this["GroupDirPath"] = Path.Combine(Folder, "Groups") + Path.DirectorySeparatorChar;
            this["SentDirPath"] = Path.Combine(Folder, "Sent") + Path.DirectorySeparatorChar;
            timer.Tick += AnswerDialogs;
            timer.Start();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// A private field of the form.
        /// </summary>
        public object this[string field]
        {
            get { return typeof(global::ReachSMS.ReachSMS).GetField(field, Members).GetValue(Form); }
            set { typeof(global::ReachSMS.ReachSMS).GetField(field, Members).SetValue(Form, value); }
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        /// <summary>
        /// Brings the control's tab page to the front and clicks the control.
        /// </summary>
        public void Click(string name)
        {
            Control control = Get<Control>(name);
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                TabPage page = parent as TabPage;
                if (page != null)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
            }
            Application.DoEvents();
            Button button = control as Button;
            Assert.True(button == null || button.CanSelect, name + " cannot be clicked");
            if (button != null)
            {
                button.PerformClick();
            }
            else
            {
                typeof(Control).GetMethod("OnClick", Members).Invoke(control, new object[] { EventArgs.Empty });
            }
            Application.DoEvents();
        }

        public void Check(string name, bool value)
        {
            Get<CheckBox>(name).Checked = value;
        }

        /// <summary>
        /// The cells of the grid's rows, the new-row line left out.
        /// </summary>
        public List<string[]> Rows(string grid)
        {
            return Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
                .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => Convert.ToString(cell.Value)).ToArray()).ToList();
        }

        public void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Waits until the message box with this text has been answered and closed. The program
        /// shows its message boxes on worker threads, and Mono's drawing (libgdiplus, Pango, Xlib)
        /// must not run on two threads at once: the form's messages are pumped only after 300 ms
        /// with no dialog open, which is what a worker that calls Invoke needs, and not while one is.
        /// </summary>
        public void WaitForDialog(string text, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            for (int quiet = 0; !Dialogs.Contains(text) || OpenDialog() != null; quiet++, Thread.Sleep(20))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                if (OpenDialog() != null)
                {
                    AnswerDialogs(this, EventArgs.Empty);
                    Thread.Sleep(100);
                    quiet = 0;
                }
                else if (quiet >= 15)
                {
                    Application.DoEvents();
                    quiet = 0;
                }
            }
        }

        /// <summary>
        /// Lists only the given ports for Detect: /dev/ttyS0 is these machines' console and must
        /// never be opened.
        /// </summary>
        public void DetectOnly(params Phone[] phones)
        {
            ComboBox ports = Get<ComboBox>("cboPortName");
            ports.Items.Clear();
            ports.Items.AddRange(phones.Select(phone => (object)phone.Link).ToArray());
            Click("button23");
        }

        public void Connect(params Phone[] phones)
        {
            DetectOnly(phones);
            CheckedListBox found = Get<CheckedListBox>("checkedListBox1");
            for (int i = 0; i < found.Items.Count; i++)
            {
                found.SetItemChecked(i, true);
            }
            Click("btnOK");
        }

        public void Outbox(string message, params string[] numbers)
        {
            Get<ListBox>("lstPhoneList").Items.AddRange(numbers);
            Get<TextBox>("txtMessage").Text = message;
            int rows = Rows("dataGridView3").Count;
            Click("btnoutbox");
            WaitForDialog("Successfully Added in Queue", "the outbox");
            Assert.Equal(rows + numbers.Length, Rows("dataGridView3").Count);
            Dialogs.Clear();
            Get<ListBox>("lstPhoneList").Items.Clear();
        }

        /// <summary>
        /// What btnSendSMS_Click_1 does once the licence check has passed: one BackgroundWorker per
        /// connected port, each running bwAsync_SendMSG.
        /// </summary>
        public List<BackgroundWorker> SendBehindLicence()
        {
            int rows = Get<DataGridView>("dataGridView3").Rows.Count - 1;
            Get<Button>("button18").Enabled = true;
            this["stopInd"] = 0;
            this["remainingCount"] = rows;
            this["sentCount"] = 0;
            this["failCount"] = 0;
            this["currentMessageIndex"] = 0;
            this["msgEndInd"] = rows + 1;
            this["runningWorkers"] = ((List<SerialPort>)this["portList"]).Count;
            DoWorkEventHandler send = (DoWorkEventHandler)Delegate.CreateDelegate(typeof(DoWorkEventHandler), Form, "bwAsync_SendMSG");
            List<BackgroundWorker> workers = new List<BackgroundWorker>();
            foreach (SerialPort sendingPort in (List<SerialPort>)this["portList"])
            {
                BackgroundWorker worker = new BackgroundWorker { WorkerSupportsCancellation = true };
                worker.DoWork += send;
                worker.RunWorkerAsync(sendingPort);
                workers.Add(worker);
            }
            return workers;
        }

        /// <summary>
        /// The dialog opened last, or null. Message boxes that the program's worker threads show
        /// join Application.OpenForms at any moment: a look that one of them interrupts finds none,
        /// and the next tick looks again.
        /// </summary>
        static Form OpenDialog()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray().LastOrDefault(form => form.Visible && !(form is global::ReachSMS.ReachSMS));
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Answers the dialog opened last; one still open at the next tick is answered again, with
        /// the same answer (a file dialog shown again is a new one). The button is pressed after the tick, so that a dialog which it opens
        /// is answered too. A dialog closes on its own thread, so the answers kept are locked.
        /// </summary>
        void AnswerDialogs(object sender, EventArgs e)
        {
            Form dialog = OpenDialog();
            if (dialog == null)
            {
                return;
            }
            string answer;
            lock (answers)
            {
                if (!answers.ContainsKey(dialog))
                {
                    answers[dialog] = Answers.Count > 0 ? Answers.Dequeue() : null;
                    dialog.VisibleChanged += (hidden, args) => { lock (answers) answers.Remove((Form)hidden); };
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", Members);
                    Dialogs.Add(message != null ? (string)message.GetValue(dialog) : dialog.Text);
                }
                answer = answers[dialog];
            }
            List<Control> controls = Descendants(dialog).ToList();
            Control box = controls.FirstOrDefault(control => control is TextBox || (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown));
            if (box != null && answer != null)
            {
                box.Text = answer;
            }
            IButtonControl accept = dialog.AcceptButton ?? controls.OfType<Button>().First();
            dialog.BeginInvoke(new MethodInvoker(accept.PerformClick));
        }

        static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        /// <summary>
        /// Answers what is still open, such as a message box that a worker thread showed as the
        /// test failed, until none has been open for 300 ms, before the timer stops: no dialog is
        /// left for the next test.
        /// </summary>
        public void Dispose()
        {
            foreach (SerialPort open in (List<SerialPort>)this["portList"])
            {
                open.Close();
            }
            DateTime end = DateTime.Now.AddSeconds(10);
            for (DateTime quiet = DateTime.Now.AddMilliseconds(300); DateTime.Now < quiet && DateTime.Now < end; Thread.Sleep(20))
            {
                if (OpenDialog() != null)
                {
                    quiet = DateTime.Now.AddMilliseconds(300);
                }
                Application.DoEvents();
            }
            timer.Dispose();
            Form.Dispose();
            Application.DoEvents();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// A stand-in GSM phone (stubs/GsmPhone) on a pseudo-terminal linked as /dev/ttyUSB9n; it keeps
    /// the lines that it prints.
    /// </summary>
    sealed class Phone : IDisposable
    {
        public const string ServiceCentre = "+15559990000";
        public readonly string Link;
        public readonly string Number;
        public readonly List<string> Printed = new List<string>();
        readonly Process process;

        public Phone(int index)
        {
            Link = "/dev/ttyUSB9" + index;
            Number = "+1555000000" + index;
            string exe = Path.Combine(Path.GetDirectoryName(typeof(Phone).Assembly.Location), "GsmPhone.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", exe + " " + Link + " " + Number + " " + ServiceCentre);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables.Remove("LD_PRELOAD");
            process = Process.Start(start);
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (Printed) Printed.Add(e.Data); };
            process.BeginOutputReadLine();
            DateTime end = DateTime.Now.AddSeconds(20);
            while (Lines().Count == 0 && DateTime.Now < end)
            {
                Thread.Sleep(50);
            }
            Assert.Contains("ready", Lines().FirstOrDefault() ?? "not ready");
        }

        /// <summary>
        /// The SMS lines printed so far.
        /// </summary>
        public List<string> Sms()
        {
            return Lines().Where(line => line.StartsWith("SMS to ")).ToList();
        }

        List<string> Lines()
        {
            lock (Printed)
            {
                return Printed.ToList();
            }
        }

        /// <summary>
        /// Stops the phone without closing its line: it is there but answers nothing.
        /// </summary>
        public void Freeze()
        {
            Process.Start("kill", "-STOP " + process.Id).WaitForExit();
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
            File.Delete(Link);
        }
    }
}
