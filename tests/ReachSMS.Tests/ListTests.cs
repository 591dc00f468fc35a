/*
 * Drives the main form to check the phone list: importing delimited files into the list and the
 * preview grid, removing and clearing entries, dropping duplicates on the way to the outbox,
 * saving, loading and deleting the group named friends, and exporting the list to a workbook at a
 * set path. Each test opens its own driver in a using block, so the form and the driver's folder
 * last only for that test. A file or group name is queued on driver.Answers before the click that
 * asks for it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReachSMS.Tests
{
    /// <summary>
    /// Import numbers, the phone list, the groups and the list's export.
    /// </summary>
    public class ListTests
    {
        /// <summary>
        /// Reads a list box's entries back as strings, so assertions compare text rather than the
        /// objects that were added.
        /// </summary>
        static string[] Items(FormDriver driver, string list)
        {
            return driver.Get<ListBox>(list).Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>
        /// The order matters: button3 comes first, then the path is queued before btnOpenFileDlg so
        /// that click can take it, then the header box is set, and only then does btnImport read
        /// the file.
        /// </summary>
        static void Import(FormDriver driver, string file, bool header)
        {
            driver.Click("button3");
            driver.Answers.Enqueue(file);
            driver.Click("btnOpenFileDlg");
            driver.Check("cbColNameHeader", header);
            driver.Click("btnImport");
        }

        [Fact]
        public void ImportFillsTheListAndThePreviewWithAndWithoutAHeaderLine()
        {
            using (FormDriver driver = new FormDriver())
            {
                string plain = Path.Combine(driver.Folder, "plain.csv");
                // The blank middle line must be skipped. Three lines give two numbers, and the
                // preview's row at index 1 is Bob's, not an empty one.
                File.WriteAllLines(plain, new[] { "15550000001,Alice,10", "", "15550000002,Bob,20" });
                Import(driver, plain, false);

                Assert.Equal(plain, driver.Text("txtCSVFilePath"));
                Assert.Equal(new[] { "15550000001", "15550000002" }, Items(driver, "lstPhoneList"));
                // Without a header line, the preview names its columns Column1 to Column3, one for
                // each comma-separated field.
                Assert.Equal(new[] { "Column1", "Column2", "Column3" }, driver.Get<DataGridView>("dataGridView_preView").Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText));
                Assert.Equal(new[] { "15550000002", "Bob", "20" }, driver.Rows("dataGridView_preView")[1]);
                Assert.False(driver.Get<GroupBox>("GroupBox2").Visible);

                string headed = Path.Combine(driver.Folder, "headed.txt");
                File.WriteAllLines(headed, new[] { "Number,Name", "15550000003,Carol" });
                // button4 empties the list and the delimiter box is blanked. Number,Name must
                // still split into two columns, and with the header box checked that first line
                // becomes the column names.
                driver.Click("button4");
                driver.Get<TextBox>("txtDelimiter").Text = "";
                Import(driver, headed, true);

                Assert.Equal(new[] { "Number", "Name" }, driver.Get<DataGridView>("dataGridView_preView").Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText));
                Assert.Equal(new[] { new[] { "15550000003", "Carol" } }, driver.Rows("dataGridView_preView"));
                Assert.Contains("15550000003", Items(driver, "lstPhoneList"));
                // Every dialog raised during both imports must be the Open dialog, with no error
                // text.
                Assert.All(driver.Dialogs, text => Assert.Equal("Open", text));

                driver.Click("button3");
                // With the folder path box empty, btnImport stops and shows the message below.
                driver.Get<TextBox>("txtCSVFolderPath").Text = "";
                driver.Click("btnImport");
                Assert.Equal("The Folder Path TextBox cannot be empty.", driver.Dialogs.Last());
            }
        }

        [Fact]
        public void ThePhoneListRemovesTheSelectedClearsAndDropsDuplicatesOnTheWayToTheOutbox()
        {
            using (FormDriver driver = new FormDriver())
            {
                ListBox list = driver.Get<ListBox>("lstPhoneList");
                list.Items.AddRange(new object[] { "111", "222", "333" });
                // Selecting index 1 makes button2 remove 222 alone and keep the others in order.
                list.SelectedIndex = 1;
                driver.Click("button2");
                Assert.Equal(new[] { "111", "333" }, Items(driver, "lstPhoneList"));

                driver.Click("button4");
                Assert.Empty(list.Items);
                // label34 shows the list's count, so clearing the list resets it to 0.
                Assert.Equal("0", driver.Text("label34"));

                list.Items.AddRange(new object[] { "111", "222", "111", "333", "222" });
                // Of the five entries, 111 and 222 appear twice. With Removedupli_chk checked,
                // queuing keeps the first of each, giving three rows in first-seen order, and the
                // list itself is rewritten without the repeats.
                driver.Check("Removedupli_chk", true);
                driver.Get<TextBox>("txtMessage").Text = "Once each";
                driver.Click("btnoutbox");
                driver.WaitForDialog("Successfully Added in Queue", "the outbox");
                // Column index 1 of the outbox grid holds the phone number.
                Assert.Equal(new[] { "111", "222", "333" }, driver.Rows("dataGridView3").Select(row => row[1]));
                Assert.Equal(new[] { "111", "222", "333" }, Items(driver, "lstPhoneList"));
            }
        }

        /// <summary>
        /// Queues the name friends for the prompt button7 raises and returns the path under the
        /// Groups folder where the group file is expected.
        /// </summary>
        static string SaveGroup(FormDriver driver, params string[] numbers)
        {
            driver.Get<ListBox>("lstPhoneList").Items.AddRange(numbers);
            driver.Answers.Enqueue("friends");
            driver.Click("button7");
            return Path.Combine(driver.Folder, "Groups", "friends");
        }

        [Fact]
        public void SaveGroupWritesTheListUnderTheNameGiven()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Click("button7");
                // With an empty list, button7 raises this one message and no name prompt.
                Assert.Equal(new[] { "No Phone Numbers Available" }, driver.Dialogs);

                string group = SaveGroup(driver, "111", "222");
                Assert.Equal("Contacts Added to Group friends successfully", driver.Dialogs.Last());
                Assert.Contains("<PhoneNumber>222</PhoneNumber>", File.ReadAllText(group));
            }
        }

        [Fact]
        public void LoadGroupAppendsTheGroupsNumbersToTheList()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Click("button6");
                Assert.Equal(new[] { "No Group Available" }, driver.Dialogs);

                SaveGroup(driver, "111", "222");
                ListBox list = driver.Get<ListBox>("lstPhoneList");
                // The list is reset to 000, so loading must append rather than replace: 000 plus
                // the two saved numbers gives three entries, and label34 reads 3.
                list.Items.Clear();
                list.Items.Add("000");
                driver.Click("button6");
                Assert.True(driver.Get<GroupBox>("GroupBox4").Visible);
                // Picking the group in ComboBox1 loads it and hides GroupBox4 without a further
                // click.
                driver.Get<ComboBox>("ComboBox1").SelectedItem = "friends";
                Assert.Equal(new[] { "000", "111", "222" }, Items(driver, "lstPhoneList"));
                Assert.Equal("3", driver.Text("label34"));
                Assert.False(driver.Get<GroupBox>("GroupBox4").Visible);
            }
        }

        [Fact]
        public void DeleteGroupRemovesTheGroupsFile()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Click("button8");
                Assert.Equal(new[] { "No Group Available" }, driver.Dialogs);

                string group = SaveGroup(driver, "111");
                driver.Click("button8");
                // Clicking btnDel before a group is chosen in ComboBox2 leaves the file in place.
                driver.Click("btnDel");
                Assert.True(File.Exists(group));
                driver.Get<ComboBox>("ComboBox2").SelectedItem = "friends";
                driver.Click("btnDel");
                Assert.False(File.Exists(group));
                Assert.Equal("friends Group Deleted", driver.Dialogs.Last());
                Assert.False(driver.Get<GroupBox>("GroupBox6").Visible);
            }
        }

        [Fact]
        public void ExportListWritesTheNumbersToTheWorkbook()
        {
            using (FormDriver driver = new FormDriver())
            {
                // The workbook path is deleted before and after the run, so an earlier file can't
                // satisfy the read. The file is read as plain lines, one number each.
                File.Delete(@"D:\Randam1.xls");
                driver.Get<ListBox>("lstPhoneList").Items.AddRange(new object[] { "111", "222", "333" });
                driver.Click("label26");
                Assert.Equal(new[] { "111", "222", "333" }, File.ReadAllLines(@"D:\Randam1.xls"));
                File.Delete(@"D:\Randam1.xls");

                // Queuing after an export must still work and take the two numbers that remain.
                driver.Get<ListBox>("lstPhoneList").Items.RemoveAt(2);
                driver.Click("btnoutbox");
                driver.WaitForDialog("Successfully Added in Queue", "the outbox after an export");
                Assert.Equal(2, driver.Rows("dataGridView3").Count);
            }
        }
    }
}
