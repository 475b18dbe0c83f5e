/*
 * Drives Form1 through its real controls from xUnit tests, each test getting a fresh form from the
 * constructor and losing it in Dispose. Helpers find controls by name, set their values, press
 * buttons and read back the message list and counter boxes. Sends are logged at once on the UI
 * thread, but received frames show up later, so tests that check them pump the message loop
 * through WaitFor until the expected line appears or time runs out.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MVS2623_CAN_Utility
{
    /// <summary>
    /// Each test opens the real Form1, which connects to the adapter stand-in as the program does,
    /// and closes it at the end. They share the one stand-in adapter, so they all sit in this one
    /// class and run one after another.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Built anew for each test, since xUnit creates one instance of the class per test.
        /// </summary>
        private readonly Form1 form = new Form1();

        /// <summary>
        /// Should a test hang, closing the form among others, the test run is ended.
        /// </summary>
        private readonly System.Threading.Timer watchdog =
            new System.Threading.Timer(_ => Environment.FailFast("A test hung"), null, 30000, -1);

        public Form1Tests()
        {
            // Show raises the form's Load, so whatever it does there has run before a test starts.
            form.Show();
        }

        public void Dispose()
        {
            // The closing test already closes the form, so a second Close on the disposed form is
            // skipped here.
            if (!form.IsDisposed)
            {
                form.Close();
            }
            // Disposing the watchdog stops its single 30-second countdown, so a passing test never
            // triggers FailFast later.
            watchdog.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested containers too; Single throws unless exactly one control has the
            // name, so a mistyped name fails the test at once.
            return (T)form.Controls.Find(name, true).Single();
        }

        private string[] Lines()
        {
            // Cast throws if any item in the list is not a string.
            return Find<ListBox>("listBox_Msg").Items.Cast<string>().ToArray();
        }

        private string Text(string name)
        {
            return Find<Control>(name).Text;
        }

        /// <summary>
        /// Text typed into a combo box's edit field leaves no item selected.
        /// </summary>
        private void Type(string name, string text)
        {
            ComboBox box = Find<ComboBox>(name);
            box.SelectedIndex = -1;
            box.Text = text;
        }

        private void Click(string name)
        {
            // Runs the button's Click handlers right away, on this thread.
            Find<Button>(name).PerformClick();
        }

        /// <summary>
        /// Lines from the receive thread arrive through BeginInvoke, so the UI thread is pumped for
        /// a few seconds at most until the condition holds.
        /// </summary>
        private bool WaitFor(Func<bool> condition, int milliseconds = 3000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before any waiting, so one that already holds returns at
            // once; on timeout false is returned rather than an exception.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                // DoEvents runs queued messages, including BeginInvoke callbacks, and the 5 ms
                // sleep keeps the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        private string WaitForLine(string part)
        {
            // A failure here names the missing text; the first matching line is returned so
            // callers can check its whole format.
            Assert.True(WaitFor(() => Lines().Any(l => l.Contains(part))), "no line with \"" + part + "\"");
            return Lines().First(l => l.Contains(part));
        }

        /// <summary>
        /// Frame the form is expected to send with its untouched default fields, written as the log
        /// shows it, trailing space included.
        /// </summary>
        private const string DefaultFrame = "ID:0x7FF IDE:0 RTR:0 DLC:8 0x19 0x20 0x3A 0x4B 0x5C 0x6D 0x7E 0x8F ";

        [Fact]
        public void Start_ConnectsAndEnablesTheButtons()
        {
            // The startup log is expected to be exactly three lines: a version line, then the
            // connect and start messages.
            Assert.StartsWith("DLL ver : ", Lines()[0]);
            Assert.Equal(new[] { "Connect to CAN BUS device success.", "Start CAN BUS" }, Lines().Skip(1));
            // The firmware box must hold something other than an empty string or a lone question
            // mark.
            Assert.NotEqual("", Text("textBox_FWVersion"));
            Assert.NotEqual("?", Text("textBox_FWVersion"));
            Assert.True(Find<Button>("button_MsgSend").Enabled);
            Assert.True(Find<Button>("button_Speed").Enabled);
        }

        [Fact]
        public void SetSpeed_LogsTheChosenRate()
        {
            // Item 14 is expected to be the 500 kbps entry; the logged text keeps that item's
            // spacing exactly.
            Find<ComboBox>("comboBox_Speed").SelectedIndex = 14;
            Click("button_Speed");
            Assert.Equal("Set CAN baud rate (500   kbps) success.", Lines().Last());
        }

        [Fact]
        public void SetSpeed_TypedText_LogsAnEmptyLine()
        {
            Type("comboBox_Speed", "fast");
            Click("button_Speed");
            // With no item selected, the form is expected to log an empty line rather than an
            // error message.
            Assert.Equal("", Lines().Last());
        }

        [Fact]
        public void Filter_KeepsMatchingIdAndDropsOthers()
        {
            // Filter slot 0 with ID 0x100, mask 0x7FF and action item 1; the test expects this to
            // let 0x100 through and drop 0x200.
            Find<ComboBox>("comboBox_FilterNum").SelectedIndex = 0;
            Find<TextBox>("textBox_FilterID").Text = "100";
            Find<TextBox>("textBox_FilterMID").Text = "7FF";
            Find<ComboBox>("comboBox_FilterIDE").SelectedIndex = 0;
            Find<ComboBox>("comboBox_FilterRTR").SelectedIndex = 0;
            Find<ComboBox>("comboBox_FilterAct").SelectedIndex = 1;
            Click("button_FilterSet");
            Assert.Equal("Set CAN filter success.", Lines().Last());

            // 200 goes out before 100, so once 100 is back, 200 would have been too.
            Find<TextBox>("textBox_MsgID").Text = "200";
            Click("button_MsgSend");
            Find<TextBox>("textBox_MsgID").Text = "100";
            Click("button_MsgSend");
            WaitForLine("<== ID:0x100 ");
            Assert.DoesNotContain(Lines(), l => l.Contains("<== ID:0x200 "));
            // A receive total of 1 confirms the 0x200 frame was not counted either.
            Assert.Equal("1", Text("textBox_TotalReceive"));
        }

        [Fact]
        public void Send_LogsTheFrameAndCountsIt()
        {
            Click("button_MsgSend");
            // The pattern pins a leading 01, a time stamp of hours, minutes, seconds and
            // milliseconds, the send arrow and the default frame.
            Assert.Matches(@"^01 \d\d:\d\d:\d\d:\d\d\d ==> " + DefaultFrame + "$", Lines().Last());
            Assert.Equal("1", Text("textBox_TotalSend"));
        }

        [Fact]
        public void Receive_LogsTheFrameThatCameBack()
        {
            Click("button_MsgSend");
            // The send comes back on the receive thread, so the line is awaited before the total
            // is checked.
            Assert.Matches(@"^01 \d\d:\d\d:\d\d:\d\d\d <== " + DefaultFrame + "$", WaitForLine("<== "));
            Assert.Equal("1", Text("textBox_TotalReceive"));
        }

        [Theory]
        [InlineData(0, "FFFF", "7FF")]
        [InlineData(1, "FFFFFFFF", "1FFFFFFF")]
        public void Send_CutsTheIdToItsWidthAndWritesItBack(int ide, string typed, string sent)
        {
            // Example: with IDE 0 the typed FFFF is cut to 7FF, the 11-bit limit, and with IDE 1
            // FFFFFFFF becomes 1FFFFFFF, 29 bits; the cut value must show in the box, the sent
            // line and the echoed line.
            Find<ComboBox>("comboBox_MsgIDE").SelectedIndex = ide;
            Find<TextBox>("textBox_MsgID").Text = typed;
            Click("button_MsgSend");
            Assert.Equal(sent, Text("textBox_MsgID"));
            Assert.Contains("==> ID:0x" + sent + " IDE:" + ide + " ", Lines().Last());
            WaitForLine("<== ID:0x" + sent + " IDE:" + ide + " ");
        }

        [Fact]
        public void Send_LogsOnlyDlcDataBytes()
        {
            // Item 3 is DLC 3, so only the first three default bytes should be logged going out
            // and coming back.
            Find<ComboBox>("comboBox_MsgDLC").SelectedIndex = 3;
            Click("button_MsgSend");
            Assert.EndsWith("==> ID:0x7FF IDE:0 RTR:0 DLC:3 0x19 0x20 0x3A ", Lines().Last());
            Assert.EndsWith("<== ID:0x7FF IDE:0 RTR:0 DLC:3 0x19 0x20 0x3A ", WaitForLine("<== "));
        }

        [Fact]
        public void Send_TypedDlc_FailsAndErrorCodeTellsCommandError()
        {
            // A typed DLC matches no item; the send is expected to fail, counting an error and no
            // send.
            Type("comboBox_MsgDLC", "nine");
            Click("button_MsgSend");
            Assert.EndsWith(" ==> Transmit Fail!!!", Lines().Last());
            Assert.Equal("1", Text("textBox_TotalErrorSend"));
            Assert.Equal("0", Text("textBox_TotalSend"));

            // The error code query then reports why the last command was refused.
            Click("button_ErrorCode");
            Assert.Equal("command error!!!", Lines().Last());
        }

        [Fact]
        public void ErrorCode_NothingRefused_LogsNoError()
        {
            // On a fresh form nothing has been refused yet, so no error is expected.
            Click("button_ErrorCode");
            Assert.Equal("No error.", Lines().Last());
        }

        [Fact]
        public void AutoSend_SendsUntilStopped()
        {
            // 20 ms is short enough that two sends land well within WaitFor's three seconds.
            Find<TextBox>("textBox_AutoMsgTimer").Text = "20";
            Click("button_AutoSend");
            Assert.Equal("Stop Send", Text("button_AutoSend"));
            Assert.True(WaitFor(() => int.Parse(Text("textBox_TotalSend")) >= 2));

            Click("button_AutoSend");
            Assert.Equal("Auto Send", Text("button_AutoSend"));
            string sent = Text("textBox_TotalSend");
            // WaitFor with a never-true condition just pumps messages for 300 ms, giving a
            // still-running timer the chance to send; its false result is ignored.
            WaitFor(() => false, 300);
            Assert.Equal(sent, Text("textBox_TotalSend"));
        }

        /// <summary>
        /// Cases: three hex digits in a data box, more than a byte holds; an empty filter ID; a
        /// time that is not a number. Each must log its error and leave sending untouched.
        /// </summary>
        [Theory]
        [InlineData("textBox_MsgData8", "100", "button_MsgSend", "Invalid message ID or data!!!")]
        [InlineData("textBox_FilterID", "", "button_FilterSet", "Invalid filter ID or mask ID!!!")]
        [InlineData("textBox_AutoMsgTimer", "soon", "button_AutoSend", "Invalid auto send time!!!")]
        public void BadNumber_IsLoggedAndNothingIsSent(string box, string typed, string button, string line)
        {
            Find<TextBox>(box).Text = typed;
            Click(button);
            Assert.Equal(line, Lines().Last());
            // The caption still reading Auto Send shows auto-send never started.
            Assert.Equal("Auto Send", Text("button_AutoSend"));
            Assert.Equal("0", Text("textBox_TotalSend"));
        }

        [Fact]
        public void StopTransmit_LogsSuccess()
        {
            Click("button_Stop");
            Assert.Equal("Stop Transmit success.", Lines().Last());
        }

        [Fact]
        public void ClearReceiveFifo_LogsSuccess()
        {
            Click("button_ClearFIFO");
            Assert.Equal("Clear Receive FIFO success.", Lines().Last());
        }

        [Fact]
        public void Clear_EmptiesTheListAndCounters()
        {
            // One good and one failed send make all three counters nonzero; waiting for the echo
            // keeps a late receive from counting after the clear.
            Click("button_MsgSend");
            Type("comboBox_MsgDLC", "nine");
            Click("button_MsgSend");
            WaitForLine("<== ");

            Click("button_ClearList");
            Assert.Empty(Lines());
            Assert.Equal("0", Text("textBox_TotalSend"));
            Assert.Equal("0", Text("textBox_TotalErrorSend"));
            Assert.Equal("0", Text("textBox_TotalReceive"));
        }

        /// <summary>
        /// The frame sent is on its way back when the form closes.
        /// </summary>
        [Fact]
        public void Close_EndsTheReceiveThread()
        {
            // The list is taken before Close, which disposes the form and its controls.
            ListBox list = Find<ListBox>("listBox_Msg");
            Click("button_MsgSend");
            System.Threading.Thread.Sleep(100);
            form.Close();
            // The last two lines logged before disposal must show the thread wait, then the close.
            Assert.Equal(new[] { "Wait for thread end.", "Close." }, list.Items.Cast<string>().Skip(list.Items.Count - 2));
        }
    }
}
