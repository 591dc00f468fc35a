/*
 * Checks program start-up and the message side of the main form: composing with its length limit
 * and templates, queuing to the outbox directly, by schedule or with values merged from an
 * imported file, saving and reopening the outbox together with its sent copy, clearing both grids,
 * and exporting the sent items to a workbook at a set path. Apart from the start-up test, each
 * test uses a fresh FormDriver. Fill seeds the grids directly, and Save queues a path before
 * clicking btnAcc so the save step can take it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ReachSMS.Tests
{
    /// <summary>
    /// Start, compose, the outbox and the sent items.
    /// </summary>
    public class OutboxTests
    {
        [Fact]
        public void StartShowsTheSplashThenTheMainWindowAndClosingItEndsTheRun()
        {
            // No driver is used here: a Windows Forms timer polls the open forms while Main runs
            // its message loop, and Main's call stays blocked until the main window closes.
            bool splash = false;
            Form main = null;
            Timer watch = new Timer { Interval = 100 };
            watch.Tick += (sender, e) =>
            {
                // The forms are copied to an array because closing one changes
                // Application.OpenForms while it is being enumerated. Closing the main window lets
                // Main return, so the Invoke below completes.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Visible).ToArray())
                {
                    splash |= form is global::ReachSMS.Splash;
                    if (form is global::ReachSMS.ReachSMS)
                    {
                        main = form;
                        form.Close();
                    }
                }
            };
            watch.Start();
            // Main is static and non-public, so it is found by reflection on the assembly that
            // holds Splash and invoked with no arguments.
            typeof(global::ReachSMS.Splash).Assembly.GetType("ReachSMS.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            watch.Dispose();

            Assert.True(splash);
            Assert.NotNull(main);
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void ComposeCountsLimitsAndAppendsTheTemplate()
        {
            using (FormDriver driver = new FormDriver())
            {
                TextBox message = driver.Get<TextBox>("txtMessage");
                message.Text = "Dear ";
                // label24 counts characters: "Dear " is four letters and a space, so it shows 5.
                Assert.Equal("5", driver.Text("label24"));
                Assert.Equal(160, message.MaxLength);
                // LongSMS_enable raises the limit from 160 to 1000, and unchecking it restores
                // 160.
                driver.Check("LongSMS_enable", true);
                Assert.Equal(1000, message.MaxLength);
                driver.Check("LongSMS_enable", false);
                Assert.Equal(160, message.MaxLength);
                driver.Get<ComboBox>("custommsg").SelectedItem = "Parameter#2";
                // Choosing a template appends its text after the current message rather than
                // replacing it.
                Assert.Equal("Dear Parameter#2", message.Text);
            }
        }

        [Fact]
        public void CustomMessagesTakeEachNumbersOwnValuesFromThePreview()
        {
            using (FormDriver driver = new FormDriver())
            {
                string file = Path.Combine(driver.Folder, "owed.csv");
                File.WriteAllLines(file, new[] { "15550000001,Alice,10", "15550000002,Bob,20" });
                driver.Click("button3");
                driver.Answers.Enqueue(file);
                driver.Click("btnOpenFileDlg");
                driver.Click("btnImport");
                // Custommessage fills each Parameter#n from the preview row of that number, where
                // n is the field index. For 15550000001,Alice,10, Parameter#1 gives Alice and
                // Parameter#2 gives 10.
                driver.Check("Custommessage", true);
                driver.Get<TextBox>("txtMessage").Text = "Dear Parameter#1, you owe Parameter#2";
                driver.Click("btnoutbox");
                driver.WaitForDialog("Successfully Added in Queue", "the outbox");

                Assert.Equal(new[] { "Dear Alice, you owe 10", "Dear Bob, you owe 20" }, driver.Rows("dataGridView3").Select(row => row[0]));
                Assert.Equal(new[] { "15550000001", "15550000002" }, driver.Rows("dataGridView3").Select(row => row[1]));
                Assert.All(driver.Rows("dataGridView3"), row => Assert.Equal("Waiting", row[2]));
                // Every new row is Waiting, and label32 counts the queued rows.
                Assert.Equal("2", driver.Text("label32"));
            }
        }

        [Fact]
        public void ScheduleAddsWaitingRowsAndClearsTheListAndMessage()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Get<ListBox>("lstPhoneList").Items.AddRange(new object[] { "111", "222" });
                driver.Get<TextBox>("txtMessage").Text = "Later";
                // btnTime turns each number into a Waiting row, clears the list and the message,
                // and shows groupBox3 until button21 hides it.
                driver.Click("btnTime");

                Assert.Equal(new[] { "Later|111|Waiting", "Later|222|Waiting" }, driver.Rows("dataGridView3").Select(row => string.Join("|", row.Take(3))));
                Assert.Empty(driver.Get<ListBox>("lstPhoneList").Items);
                Assert.Equal("", driver.Text("txtMessage"));
                Assert.True(driver.Get<GroupBox>("groupBox3").Visible);
                driver.Click("button21");
                Assert.False(driver.Get<GroupBox>("groupBox3").Visible);
            }
        }

        /// <summary>
        /// A waiting row and a delivered one in the outbox, the delivered one in the sent items.
        /// </summary>
        static void Fill(FormDriver driver)
        {
            // Cells run message, number, status, date and time, then delivery time and port. The
            // waiting row leaves the last two unset, and they come back as empty strings after a
            // reload.
            driver.Get<DataGridView>("dataGridView3").Rows.Add("Hello", "111", "Waiting", "1/1/2026", "10:00:00");
            driver.Get<DataGridView>("dataGridView3").Rows.Add("Hello", "222", "Delivered", "1/1/2026", "10:00:00", "10:00:05", "/dev/ttyUSB90");
            // The sent grid has no second time column, so its row has six cells.
            driver.Get<DataGridView>("dataGridView2").Rows.Add("Hello", "222", "Delivered", "1/1/2026", "10:00:05", "/dev/ttyUSB90");
        }

        static string Save(FormDriver driver, string name = "day.rms")
        {
            string file = Path.Combine(driver.Folder, name);
            driver.Answers.Enqueue(file);
            driver.Click("btnAcc");
            return file;
        }

        [Fact]
        public void SaveWritesTheOutboxAndItsSentCopyAsXml()
        {
            using (FormDriver driver = new FormDriver())
            {
                Fill(driver);
                string file = Save(driver);

                // Elements are named by column position, with Column2 holding the number. The copy
                // under the Sent folder keeps the same file name and is expected to hold the port
                // in Column13.
                Assert.Contains("<Column2>111</Column2>", File.ReadAllText(file));
                Assert.Contains("<Column13>/dev/ttyUSB90</Column13>", File.ReadAllText(Path.Combine(driver.Folder, "Sent", "day.rms")));
                // The name field takes the saved file's name without its extension.
                Assert.Equal("day", driver["name"]);
            }
        }

        [Fact]
        public void OpenReadsBothGridsBack()
        {
            using (FormDriver driver = new FormDriver())
            {
                Fill(driver);
                string file = Save(driver);
                driver.Get<DataGridView>("dataGridView3").Rows.Clear();
                driver.Get<DataGridView>("dataGridView2").Rows.Clear();

                driver.Answers.Enqueue(file);
                driver.Click("btnOpen");
                Assert.Equal(new[] { "Hello|111|Waiting|1/1/2026|10:00:00||", "Hello|222|Delivered|1/1/2026|10:00:00|10:00:05|/dev/ttyUSB90" }, driver.Rows("dataGridView3").Select(row => string.Join("|", row)));
                Assert.Equal(new[] { "Hello|222|Delivered|1/1/2026|10:00:05|/dev/ttyUSB90" }, driver.Rows("dataGridView2").Select(row => string.Join("|", row)));
                Assert.All(driver.Dialogs, text => Assert.Contains(text, new[] { "Save", "Open" }));

                // A row queued after opening is appended below the loaded rows.
                driver.Outbox("After open", "333");
                Assert.Equal(new[] { "Hello|111|Waiting", "Hello|222|Delivered", "After open|333|Waiting" }, driver.Rows("dataGridView3").Select(row => string.Join("|", row.Take(3))));

                // Saving with an empty sent grid and reopening must give back an empty sent grid.
                driver.Get<DataGridView>("dataGridView2").Rows.Clear();
                file = Save(driver, "queue.rms");
                driver.Get<DataGridView>("dataGridView3").Rows.Clear();
                driver.Answers.Enqueue(file);
                driver.Click("btnOpen");
                Assert.Equal(new[] { "Hello|111|Waiting", "Hello|222|Delivered", "After open|333|Waiting" }, driver.Rows("dataGridView3").Select(row => string.Join("|", row.Take(3))));
                Assert.Empty(driver.Rows("dataGridView2"));
            }
        }

        [Fact]
        public void ClearEmptiesTheOutboxAndCountersAndTheSentItems()
        {
            using (FormDriver driver = new FormDriver())
            {
                Fill(driver);
                // label18 is set by hand so that its reset to 0 can be seen.
                driver.Get<Label>("label18").Text = "1";
                driver.Click("btnClear");
                Assert.Empty(driver.Rows("dataGridView3"));
                Assert.Equal(new[] { "0", "0", "0", "0", "00:00:00" }, new[] { "label17", "label18", "label20", "label32", "lblTime" }.Select(driver.Text));
                // btnClear leaves the sent items in place, and only button25 empties them.
                Assert.Single(driver.Rows("dataGridView2"));
                driver.Click("button25");
                Assert.Empty(driver.Rows("dataGridView2"));
            }
        }

        [Fact]
        public void ExportReportWritesTheSentItemsToTheWorkbook()
        {
            using (FormDriver driver = new FormDriver())
            {
                Fill(driver);
                File.Delete(@"D:\ss.xls");
                driver.Click("btnRe");
                // The export writes tab-separated lines starting with a header row, and only the
                // first two lines are compared.
                Assert.Equal(new[] { "Message\tPhone Number\tStatus\tDate\tTime\tPort", "Hello\t222\tDelivered\t1/1/2026\t10:00:05\t/dev/ttyUSB90" }, File.ReadAllLines(@"D:\ss.xls").Take(2));
                File.Delete(@"D:\ss.xls");

                // A folder at the workbook's path makes the write fail, and that failure must
                // raise exactly one dialog.
                Directory.CreateDirectory(@"D:\ss.xls");
                driver.Click("btnRe");
                Directory.Delete(@"D:\ss.xls");
                Assert.Single(driver.Dialogs);
            }
        }
    }
}
