/*
 * Drives the form through FormDriver against simulated Phone objects over serial links: detection,
 * connecting, queueing, sending, stopping and the licence check. Each test creates its phones and
 * driver in using blocks, so ports and the form are released even when an assertion fails. Sending
 * runs on workers, so results are awaited with WaitFor or WaitForDialog before they are asserted.
 * The form's private fields are read through the driver's indexer.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReachSMS.Tests
{
    /// <summary>
    /// Detect, connect, queue and send through stand-in phones.
    /// </summary>
    public class PhoneTests
    {
        [Fact]
        public void DetectListsEachPhoneAndGoesOnPastOneThatDoesNotAnswer()
        {
            using (Phone first = new Phone(0))
            using (Phone silent = new Phone(1))
            using (Phone second = new Phone(2))
            using (FormDriver driver = new FormDriver())
            {
                // A frozen phone gives no reply. With a 500 ms read timeout, detection moves on
                // and lists only the two phones that answered.
                silent.Freeze();
                driver.Get<TextBox>("txtReadTimeOut").Text = "500";
                driver.DetectOnly(first, silent, second);

                Assert.Equal(new[] { first.Number, second.Number }, driver.Get<CheckedListBox>("checkedListBox1").Items.Cast<string>());
                Assert.Equal(new[] { first.Link, second.Link }, driver.Get<CheckedListBox>("checkedListBox3").Items.Cast<string>());
                Assert.Equal("2", driver.Text("label37"));
                Assert.Equal(new[] { "All the available Phones are Detected" }, driver.Dialogs);
                // Detection closes its port once it is done.
                Assert.False(((SerialPort)driver["port"]).IsOpen);
            }
        }

        [Fact]
        public void SendDeliversShortLongAndShortAgainInTurn()
        {
            using (Phone phone = new Phone(0))
            using (FormDriver driver = new FormDriver())
            {
                driver.Connect(phone);
                string longText = string.Concat(Enumerable.Repeat("Long message text. ", 9));
                driver.Outbox("Short one", "+15551110001");
                driver.Outbox(longText, "+15551110002");
                driver.Outbox("Short again", "+15551110003");

                driver.SendBehindLicence();
                // label18 counts sent messages. The send button is enabled again only once the
                // workers have finished.
                driver.WaitFor(() => driver.Text("label18") == "3" && driver.Get<Button>("btnSendSMS").Enabled, "three sent");

                Assert.All(driver.Rows("dataGridView3"), row => Assert.Equal("Delivered", row[2]));
                // dataGridView2 holds one row per message, not per part.
                Assert.Equal(3, driver.Rows("dataGridView2").Count);
                // The long text is 9 × 19 = 171 characters. It splits at 152, like the 7-bit parts
                // above, so the phone records four lines.
                driver.WaitFor(() => phone.Sms().Count == 4, "the phone's lines");
                Assert.Equal(new[]
                {
                    "SMS to +15551110001: Short one",
                    "SMS to +15551110002 [part 1/2]: " + longText.Substring(0, 152),
                    "SMS to +15551110002 [part 2/2]: " + longText.Substring(152),
                    "SMS to +15551110003: Short again"
                }, phone.Sms());
            }
        }

        [Fact]
        public void ConnectOpensTheCheckedPhonesAndLeavesOutOneThatIsGone()
        {
            using (Phone first = new Phone(0))
            using (Phone gone = new Phone(1))
            using (FormDriver driver = new FormDriver())
            {
                driver.DetectOnly(first, gone);
                driver.Dialogs.Clear();
                // The phone is removed after detection, so connecting to its link fails while the
                // other phone still connects.
                gone.Dispose();
                driver.Get<CheckedListBox>("checkedListBox1").SetItemChecked(0, true);
                driver.Get<CheckedListBox>("checkedListBox1").SetItemChecked(1, true);
                driver.Click("btnOK");

                List<SerialPort> ports = (List<SerialPort>)driver["portList"];
                Assert.Equal(first.Link, Assert.Single(ports).PortName);
                Assert.True(ports[0].IsOpen);
                // ConnectedPhonePortMapper maps each port name to the number of the phone on it.
                Assert.Equal(first.Number, ((Dictionary<string, string>)driver["ConnectedPhonePortMapper"])[first.Link]);
                Assert.Equal(new[] { first.Link }, driver.Get<ListBox>("lstboxComList").Items.Cast<string>());
                Assert.Equal(new[] { first.Number }, driver.Get<ListBox>("listBox1").Items.Cast<string>());
                Assert.StartsWith("The " + gone.Number + " Phone on " + gone.Link + " could not be connected", Assert.Single(driver.Dialogs));
                Assert.False(driver.Get<GroupBox>("gboPortSettings").Enabled);
            }
        }

        [Fact]
        public void QueueHandsRowsToTheCheckedPhonesInTurnAndEachSendsItsOwn()
        {
            using (Phone first = new Phone(0))
            using (Phone second = new Phone(1))
            using (FormDriver driver = new FormDriver())
            {
                driver.Connect(first, second);
                driver.Check("cbIsQueueEnabled", true);
                driver.Get<ListBox>("lstPhoneList").Items.AddRange(new object[] { "+15551110001", "+15551110002", "+15551110003" });
                driver.Get<TextBox>("txtMessage").Text = "Queued";
                driver.Click("btnoutbox");
                Assert.True(driver.Get<GroupBox>("gbqueue").Visible);
                Assert.Equal(new[] { first.Number, second.Number }, driver.Get<CheckedListBox>("clbQueuePhones").Items.Cast<string>());

                driver.Dialogs.Clear();
                driver.Click("btnQueueOk");
                // Confirming the queue with no phone checked is refused with this dialog.
                driver.WaitForDialog("Choose a phone to move the message to Queue", "the message");
                Assert.Single(driver.Dialogs);

                driver.Dialogs.Clear();
                driver.Click("btnoutbox");
                driver.Get<CheckedListBox>("clbQueuePhones").SetItemChecked(0, true);
                driver.Get<CheckedListBox>("clbQueuePhones").SetItemChecked(1, true);
                // While rows are handed to the phones, any control touched from another thread
                // throws. This is switched off again afterwards so the other tests are not
                // affected.
                Control.CheckForIllegalCrossThreadCalls = true;
                driver.Click("btnQueueOk");
                driver.WaitForDialog("Successfully Added in Queue", "the queue");
                Control.CheckForIllegalCrossThreadCalls = false;
                driver.WaitFor(() => driver.Text("label32") == "3", "the queued count");
                // Column 6 holds the assigned port. Rows alternate between the checked phones, so
                // the third goes back to the first.
                Assert.Equal(new[] { first.Link, second.Link, first.Link }, driver.Rows("dataGridView3").Select(row => row[6]));

                driver.SendBehindLicence();
                driver.WaitFor(() => driver.Text("label18") == "3", "three sent");
                driver.WaitFor(() => first.Sms().Count + second.Sms().Count == 3, "the phones' lines");
                Assert.Equal(new[] { "SMS to +15551110001: Queued", "SMS to +15551110003: Queued" }, first.Sms());
                Assert.Equal(new[] { "SMS to +15551110002: Queued" }, second.Sms());
            }
        }

        [Fact]
        public void ASendFailsOnAPortThatIsClosedOrFailsMidReply()
        {
            string message = "Hi";
            Assert.False(new clsSMS().sendMsg(new SerialPort("/dev/ttyUSB99"), "+15550001111", ref message));
            // The port was never opened, so sending fails at the length step and the reason comes
            // back through the ref string.
            Assert.Equal("Failed to Set Message Length", message);

            using (Phone phone = new Phone(0))
            {
                SerialPort port = new clsSMS().OpenPort(phone.Link, 9600, 8, 500, 500);
                // PDUSMS is not public, so it is created and its ExecCommand invoked by
                // reflection.
                object pdu = Activator.CreateInstance(typeof(clsSMS).Assembly.GetType("ReachSMS.PDUSMS"), port);
                phone.Freeze();
                // Mono's ReadExisting throws when the read timeout passes with nothing to read.
                Assert.StartsWith("ERROR", (string)pdu.GetType().GetMethod("ExecCommand").Invoke(pdu, new object[] { port, "AT", 5, "Failed" }));
                port.Close();
            }
        }

        [Fact]
        public void SendIsRefusedWithoutTheLicenceKeyAndStopHaltsTheWorkers()
        {
            using (Phone phone = new Phone(0))
            using (FormDriver driver = new FormDriver())
            {
                driver.Connect(phone);
                // One message to six recipients gives enough rows that some are still waiting when
                // stop is clicked.
                driver.Outbox("Stop me", Enumerable.Range(1, 6).Select(i => "+1555111000" + i).ToArray());
                driver.Dialogs.Clear();

                driver.Click("btnSendSMS");
                Assert.Equal(new[] { "No licence key device is present." }, driver.Dialogs);
                // The refused send leaves the stop button disabled and every row Waiting.
                Assert.False(driver.Get<Button>("button18").Enabled);
                Assert.All(driver.Rows("dataGridView3"), row => Assert.Equal("Waiting", row[2]));

                driver.SendBehindLicence();
                driver.WaitFor(() => driver.Text("label18") == "1", "one sent");
                driver.Click("button18");
                driver.WaitFor(() => driver.Get<Button>("btnSendSMS").Enabled, "the workers to stop");
                driver.WaitFor(() => phone.Sms().Count > 0, "the phone's line");
                // Up to two lines are allowed, since a send under way when stop was clicked may
                // still reach the phone.
                Assert.InRange(phone.Sms().Count, 1, 2);
                Assert.Contains(driver.Rows("dataGridView3"), row => row[2] == "Waiting");
                Assert.False(driver.Get<Button>("button18").Enabled);
            }
        }
    }
}
