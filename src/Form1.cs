/*
 * Drives a CAN bus adapter through the static CANbus calls from a Windows Forms window. The
 * constructor fills the choice lists with their defaults, connects to the device, starts a
 * background receive thread, reads the firmware version, and enables the command buttons only
 * after every one of those steps has run. Each button handler makes one CANbus call from the UI
 * thread and logs the result to a list box that keeps at most 200 lines, and a timer repeats the
 * Send handler for auto send. The receive thread loops on a blocking receive, counts frames under
 * a lock and hands its text to the UI thread with BeginInvoke. Closing the form disables the
 * buttons, disconnects the device and stops the thread through two volatile flags and a Join.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace MVS2623_CAN_Utility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Counts frames the device accepted. This counter, and the error count below it, are
        /// changed only from UI-thread handlers (the Send button and timer ticks), so neither needs
        /// a lock.
        /// </summary>
        private ulong nTotalSend;
        /// <summary>
        /// Counts every send whose result code is not 1, whichever code it is.
        /// </summary>
        private ulong nTotalErrorSend;
        /// <summary>
        /// Counts received frames. It is written by the receive thread and reset by the Clear
        /// button on the UI thread, so both writes go through nTotalReceiveLock.
        /// </summary>
        private ulong nTotalReceive;
        // The receive thread counts up and the Clear button resets, each under this lock.
        private readonly object nTotalReceiveLock = new object();
        /// <summary>
        /// Stays null when the connection fails, because the constructor returns before the thread
        /// is created; StopThread checks for that.
        /// </summary>
        private Thread Thread;

        public Form1()
        {
            InitializeComponent();

            // Item order is significant: button_Speed_Click passes the selected index straight to
            // CAN_SetCANSpeed and casts it to can_baud_t, so position 0 is 12.5 kbps and position
            // 15 is 1 Mbps.
            comboBox_Speed.Items.Clear();
            comboBox_Speed.Items.Add("12.5  kbps");
            comboBox_Speed.Items.Add("16    kbps");
            comboBox_Speed.Items.Add("20    kbps");
            comboBox_Speed.Items.Add("25    kbps");
            comboBox_Speed.Items.Add("31.25 kbps");
            comboBox_Speed.Items.Add("40    kbps");
            comboBox_Speed.Items.Add("50    kbps");
            comboBox_Speed.Items.Add("62.5  kbps");
            comboBox_Speed.Items.Add("80    kbps");
            comboBox_Speed.Items.Add("100   kbps");
            comboBox_Speed.Items.Add("125   kbps");
            comboBox_Speed.Items.Add("200   kbps");
            comboBox_Speed.Items.Add("250   kbps");
            comboBox_Speed.Items.Add("400   kbps");
            comboBox_Speed.Items.Add("500   kbps");
            comboBox_Speed.Items.Add("1     Mbps");
            // Index 12 counts up from 12.5 kbps at index 0 and selects "250   kbps".
            comboBox_Speed.SelectedIndex = 12;

            // Fourteen entries, 0 to 13. The selected index is copied directly into filter.num, so
            // the item text and the number sent are the same.
            comboBox_FilterNum.Items.Clear();
            comboBox_FilterNum.Items.Add("0");
            comboBox_FilterNum.Items.Add("1");
            comboBox_FilterNum.Items.Add("2");
            comboBox_FilterNum.Items.Add("3");
            comboBox_FilterNum.Items.Add("4");
            comboBox_FilterNum.Items.Add("5");
            comboBox_FilterNum.Items.Add("6");
            comboBox_FilterNum.Items.Add("7");
            comboBox_FilterNum.Items.Add("8");
            comboBox_FilterNum.Items.Add("9");
            comboBox_FilterNum.Items.Add("10");
            comboBox_FilterNum.Items.Add("11");
            comboBox_FilterNum.Items.Add("12");
            comboBox_FilterNum.Items.Add("13");
            comboBox_FilterNum.SelectedIndex = 0;

            // Both fields are read later as plain hex without a "0x" prefix, up to 8 digits.
            textBox_FilterID.Text = "00000000";
            textBox_FilterMID.Text = "00000000";

            comboBox_FilterRTR.Items.Clear();
            comboBox_FilterRTR.Items.Add("Data");
            comboBox_FilterRTR.Items.Add("Remote");
            comboBox_FilterRTR.SelectedIndex = 0;

            comboBox_FilterIDE.Items.Clear();
            comboBox_FilterIDE.Items.Add("Standard");
            comboBox_FilterIDE.Items.Add("Extended");
            comboBox_FilterIDE.SelectedIndex = 1;

            comboBox_FilterAct.Items.Clear();
            comboBox_FilterAct.Items.Add("Disable");
            comboBox_FilterAct.Items.Add("Enable");
            comboBox_FilterAct.SelectedIndex = 1;

            // Hex without a prefix; 7FF is the largest 11-bit standard ID, which suits the
            // Standard IDE choice selected below.
            textBox_MsgID.Text = "7FF";

            comboBox_MsgIDE.Items.Clear();
            comboBox_MsgIDE.Items.Add("Standard (11bit ID)");
            comboBox_MsgIDE.Items.Add("Extended (29bit ID)");
            comboBox_MsgIDE.SelectedIndex = 0;

            comboBox_MsgRTR.Items.Clear();
            comboBox_MsgRTR.Items.Add("Data");
            comboBox_MsgRTR.Items.Add("Remote");
            comboBox_MsgRTR.SelectedIndex = 0;

            // The index equals the DLC value, since the items run 0 to 8 in order; index 8 gives a
            // DLC of 8.
            comboBox_MsgDLC.Items.Clear();
            comboBox_MsgDLC.Items.Add("0");
            comboBox_MsgDLC.Items.Add("1");
            comboBox_MsgDLC.Items.Add("2");
            comboBox_MsgDLC.Items.Add("3");
            comboBox_MsgDLC.Items.Add("4");
            comboBox_MsgDLC.Items.Add("5");
            comboBox_MsgDLC.Items.Add("6");
            comboBox_MsgDLC.Items.Add("7");
            comboBox_MsgDLC.Items.Add("8");
            comboBox_MsgDLC.SelectedIndex = 8;


            // Each box holds one hex byte; "3A" parses to 58, for example.
            textBox_MsgData1.Text = "19";
            textBox_MsgData2.Text = "20";
            textBox_MsgData3.Text = "3A";
            textBox_MsgData4.Text = "4B";
            textBox_MsgData5.Text = "5C";
            textBox_MsgData6.Text = "6D";
            textBox_MsgData7.Text = "7E";
            textBox_MsgData8.Text = "8F";


            // Milliseconds between auto sends; 1000 gives one frame per second.
            textBox_AutoMsgTimer.Text = "1000";


            nTotalSend = 0;
            nTotalErrorSend = 0;
            nTotalReceive = 0;

            textBox_TotalSend.Text = nTotalSend.ToString();
            textBox_TotalErrorSend.Text = nTotalErrorSend.ToString();
            textBox_TotalReceive.Text = nTotalReceive.ToString();


            int major = 0, minor = 0;

            // Fills major and minor through ref; both stay 0 unless the call writes them.
            CANbus.CAN_Get_DLL_Version(ref major, ref minor);

            Add_Message("DLL ver : " + major.ToString() + "." + minor.ToString());


            // The buttons stay disabled if the connection below fails, because the early return
            // skips EnableButtonWhenOpen. The window then stays open with only the list and the
            // counters usable.
            DisableButtonWhenClose();

            // A result of 1 means success here, the same convention used by every other CANbus
            // call in this form.
            if (CANbus.CAN_Connect() != 1)
            {
                MessageBox.Show("Connect to CAN BUS device failed!!!");
                return;
            }

            Add_Message("Connect to CAN BUS device success.");

            // The receive loop runs on its own thread because CAN_Receive_Block waits for a frame,
            // and waiting on the UI thread would freeze the form. The window handle is made first,
            // so a frame that comes before the form is shown is still passed to the UI thread.
            CreateHandle();
            Thread = new Thread(new ThreadStart(MyControllingFunction));
            // Highest priority helps the receive loop get back to CAN_Receive_Block soon after
            // each frame.
            Thread.Priority = ThreadPriority.Highest;
            Thread.Start();

            while (Thread.IsAlive == false) ;
            Add_Message("Start CAN BUS");

            byte fwVersion = 0;
            // Runs after the receive thread has started. A failure here is only logged; it does
            // not stop the buttons from being enabled.
            int result = CANbus.CAN_ReadFWVersion(ref fwVersion);
            if (result == 1)
            {
                this.textBox_FWVersion.Text = fwVersion.ToString();
            }
            else
            {
                this.textBox_FWVersion.Text = "?";
                Add_Message("Read Firmware Version failed!!!");
            }


            EnableButtonWhenOpen();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The buttons are disabled first, so no handler can reach the device between the
            // disconnect and the end of the thread.
            DisableButtonWhenClose();

            // The device is disconnected before StopThread. StopThread then waits through Join for
            // any receive call that is still running to return.
            CANbus.CAN_Disconnect();
            StopThread();

            Add_Message("Close.");
        }

        /// <summary>
        /// A BeginInvoke target for count updates that come from the receive thread.
        /// </summary>
        private delegate void SetTextBox_TotalReceive_Callback(string text);
        private void SetTextBox_TotalReceive(string text)
        {
            // InvokeRequired is true on the receive thread. The update is then posted to the UI
            // thread without waiting, and the method runs again there and takes the else branch.
            if (this.InvokeRequired)
            {
                SetTextBox_TotalReceive_Callback d = new SetTextBox_TotalReceive_Callback(SetTextBox_TotalReceive);
                this.BeginInvoke(d, new object[] { text });
            }
            else
            {
                textBox_TotalReceive.Text = text;
            }
        } 

        /// <summary>
        /// Receives and logs one frame per call. MyControllingFunction calls it over and over, so a
        /// failed receive just returns and the next call waits again.
        /// </summary>
        public void MyRecevMessage()
        {
            DateTime rev_time;

            CANbus.can_msg_t rev_msg = new CANbus.can_msg_t();

            string msg;

            // The struct is reset before each receive, and data gets a fresh 8-byte array for the
            // call to fill.
            rev_msg.ide = 0;
            rev_msg.id = 0;
            rev_msg.rtr = 0;
            rev_msg.dlc = 0;
            rev_msg.data = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                rev_msg.data[i] = 0;
            }

            
            // Waits for one frame. Any result other than 1 drops this pass without counting or
            // logging anything.
            if (CANbus.CAN_Receive_Block(ref rev_msg) != 1)
            {
                return;
            }
            // The time is taken right after the frame arrives, before the lock and the UI calls,
            // so the time in the log is close to the moment of arrival.
            rev_time = DateTime.Now;

            lock (nTotalReceiveLock)
            {
                nTotalReceive += 1;
            }
            // The count text is posted to the UI thread rather than set directly, because this
            // code runs on the receive thread.
            SetTextBox_TotalReceive(nTotalReceive.ToString());


            // The line is built as count, time, direction arrow, header fields and data bytes. For
            // example, frame 5 at 14:03:07.042 with ID 0x7FF, DLC 2 and data 19 20 gives "05
            // 14:03:07:042 <== ID:0x7FF IDE:0 RTR:0 DLC:2 0x19 0x20". "D2" only pads counts below
            // 10; larger counts print in full.
            msg = nTotalReceive.ToString("D2") + " ";
            msg = msg + rev_time.Hour.ToString("D2") + ":";
            msg = msg + rev_time.Minute.ToString("D2") + ":";
            msg = msg + rev_time.Second.ToString("D2") + ":";
            msg = msg + rev_time.Millisecond.ToString("D3") + " <== ";
            // "X1" prints the ID in hex with no zero padding, so 0x05 shows as "0x5".
            msg = msg + "ID:0x" + rev_msg.id.ToString("X1") + " ";
            msg = msg + "IDE:" + rev_msg.ide.ToString("D1") + " ";
            msg = msg + "RTR:" + rev_msg.rtr.ToString("D1") + " ";
            msg = msg + "DLC:" + rev_msg.dlc.ToString("D1") + " ";
            // Stops at the smaller of 8 and dlc. A dlc above 8 still prints only the 8 bytes of
            // the array, and a dlc of 0 prints no bytes.
            for (int i = 0; i < 8 && i < rev_msg.dlc; i++)
            {
                msg = msg + "0x" + rev_msg.data[i].ToString("X2") + " ";
            }

            Add_Message(msg);
        }

        /// <summary>
        /// Both flags are volatile because the UI thread writes bRunThread and reads
        /// bIsRuningThread while the receive thread reads and writes them.
        /// </summary>
        private volatile bool bRunThread;
        private volatile bool bIsRuningThread;
        /// <summary>
        /// The receive thread's entry point. It loops until StopThread clears bRunThread, then
        /// clears bIsRuningThread on its way out.
        /// </summary>
        public void MyControllingFunction()
        {
            bRunThread = true;
            bIsRuningThread = true;

            // The flag is checked only between receives. A call already waiting in
            // CAN_Receive_Block has to return before the loop can end.
            while (bRunThread)
            {
                MyRecevMessage();
            }

            bIsRuningThread = false;
        }

        /// <summary>
        /// Called on the UI thread from FormClosed. It asks the loop to end and then blocks until
        /// the thread has exited.
        /// </summary>
        private void StopThread()
        {
            bRunThread = false;

            if (bIsRuningThread)
            {
                Add_Message("Wait for thread end.");
            }

            if (Thread != null)
            {
                // Join waits for MyControllingFunction to return, so no receive call is left
                // running once StopThread finishes.
                Thread.Join();
            }

            // After the Join the loop has already cleared the flag, so this wait ends at once. It
            // is the only wait when Thread is null, and then the flag was never set.
            while (bIsRuningThread)
            {
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Every log line goes through this method, from either thread.
        /// </summary>
        private delegate void Add_Message_Callback(string msg);
        private void Add_Message(string msg)
        {
            if (this.InvokeRequired)
            {
                Add_Message_Callback d = new Add_Message_Callback(Add_Message);
                // BeginInvoke does not wait for the UI thread, so the receive thread never blocks
                // on a UI thread that is waiting for it to end.
                this.BeginInvoke(d, new object[] { msg });
            }
            else
            {
                // Keeps at most 200 lines. At 200, the oldest line is removed before the new one
                // is added, so the count stays at 200.
                if (listBox_Msg.Items.Count >= 200)
                {
                    listBox_Msg.Items.RemoveAt(0);
                }
                listBox_Msg.Items.Add(msg);
                // Selecting the last item scrolls the list so the newest line stays in view.
                listBox_Msg.SelectedIndex = listBox_Msg.Items.Count - 1;
            }
        }

        /// <summary>
        /// Covers all seven command buttons. The Clear button is left out and stays usable.
        /// </summary>
        private void DisableButtonWhenClose()
        {
            button_Stop.Enabled = false;
            button_ClearFIFO.Enabled = false;
            button_ErrorCode.Enabled = false;
            button_FilterSet.Enabled = false;
            button_MsgSend.Enabled = false;
            button_AutoSend.Enabled = false;
            button_Speed.Enabled = false;
        }

        /// <summary>
        /// The exact reverse of DisableButtonWhenClose, for the same seven buttons.
        /// </summary>
        private void EnableButtonWhenOpen()
        {
            button_Stop.Enabled = true;
            button_ClearFIFO.Enabled = true;
            button_ErrorCode.Enabled = true;
            button_FilterSet.Enabled = true;
            button_MsgSend.Enabled = true;
            button_AutoSend.Enabled = true;
            button_Speed.Enabled = true;
        }

        private void button_Speed_Click(object sender, EventArgs e)
        {
            // The index is sent unchanged as the speed code. The same index is then cast to
            // can_baud_t only to choose the log text.
            int speed = comboBox_Speed.SelectedIndex;

            int result = CANbus.CAN_SetCANSpeed(speed);

            if (result == 1)
            {
                string msg = "";
                // If the cast value matches no case, msg stays empty and an empty line is logged.
                switch ((CANbus.can_baud_t)speed)
	            {
                    case CANbus.can_baud_t.CAN_BAUD_12500: msg = "Set CAN baud rate (12.5  kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_16000: msg = "Set CAN baud rate (16    kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_20000: msg = "Set CAN baud rate (20    kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_25000: msg = "Set CAN baud rate (25    kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_31250: msg = "Set CAN baud rate (31.25 kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_40000: msg = "Set CAN baud rate (40    kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_50000: msg = "Set CAN baud rate (50    kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_62500: msg = "Set CAN baud rate (62.5  kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_80000: msg = "Set CAN baud rate (80    kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_100000: msg = "Set CAN baud rate (100   kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_125000: msg = "Set CAN baud rate (125   kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_200000: msg = "Set CAN baud rate (200   kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_250000: msg = "Set CAN baud rate (250   kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_400000: msg = "Set CAN baud rate (400   kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_500000: msg = "Set CAN baud rate (500   kbps) success.";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_1000000: msg = "Set CAN baud rate (1     Mbps) success.";
                        break;
                }
                Add_Message(msg);
            }
            else
            {
                string msg = "";
                // The same mapping as the success branch, with "failed!!!" text.
                switch ((CANbus.can_baud_t)speed)
                {
                    case CANbus.can_baud_t.CAN_BAUD_12500: msg = "Set CAN baud rate (12.5  kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_16000: msg = "Set CAN baud rate (16    kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_20000: msg = "Set CAN baud rate (20    kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_25000: msg = "Set CAN baud rate (25    kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_31250: msg = "Set CAN baud rate (31.25 kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_40000: msg = "Set CAN baud rate (40    kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_50000: msg = "Set CAN baud rate (50    kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_62500: msg = "Set CAN baud rate (62.5  kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_80000: msg = "Set CAN baud rate (80    kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_100000: msg = "Set CAN baud rate (100   kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_125000: msg = "Set CAN baud rate (125   kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_200000: msg = "Set CAN baud rate (200   kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_250000: msg = "Set CAN baud rate (250   kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_400000: msg = "Set CAN baud rate (400   kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_500000: msg = "Set CAN baud rate (500   kbps) failed!!!";
                        break;
                    case CANbus.can_baud_t.CAN_BAUD_1000000: msg = "Set CAN baud rate (1     Mbps) failed!!!";
                        break;
                }
                Add_Message(msg);
            }
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            // Sends the stop-transmit command and only logs whether it succeeded; the local
            // counters are not changed.
            int result = CANbus.CAN_SetCANStopTransmit();
            if (result == 1)
            {
                Add_Message("Stop Transmit success.");
            }
            else
            {
                Add_Message("Stop Transmit failed!!!");
            }
        }

        private void button_ClearFIFO_Click(object sender, EventArgs e)
        {
            // Asks the device to clear its receive FIFO. The receive count and the list are not
            // reset; the Clear button does that.
            int result = CANbus.CAN_SetCANClearReceiveFIFO();
            if (result == 1)
            {
                Add_Message("Clear Receive FIFO success.");
            }
            else
            {
                Add_Message("Clear Receive FIFO failed!!!");
            }
        }

        private void button_ErrorCode_Click(object sender, EventArgs e)
        {
            byte data = 0;
            // The error code is returned through data, which stays 0 unless the call writes it; it
            // is read only when the call returns 1.
            int result = CANbus.CAN_GetCANErrorCode(ref data);
            if (result == 1)
            {
                // Known codes are steps of 0x10 from 0x00 to 0x70, plus 0xFF. Any other value is
                // logged in hex, so 0x35 gives "Undefined error!!! (0x35)".
                switch (data)
                {
                    case 0x00:
                        Add_Message("No error.");
                        break;
                    case 0x10:
                        Add_Message("Stuff error!!!");
                        break;
                    case 0x20:
                        Add_Message("Form error!!!");
                        break;
                    case 0x30:
                        Add_Message("ACK error!!!");
                        break;
                    case 0x40:
                        Add_Message("Bit Recessive error!!!");
                        break;
                    case 0x50:
                        Add_Message("Bit Dominant error!!!");
                        break;
                    case 0x60:
                        Add_Message("CRC error!!!");
                        break;
                    case 0x70:
                        Add_Message("Software set error!!!");
                        break;
                    case 0xFF:
                        Add_Message("command error!!!");
                        break;
                    default:
                        Add_Message("Undefined error!!! (0x" + data.ToString("X2") + ")");
                        break;
                }
            }
            else
            {
                Add_Message("Get CAN ErrorCode failed!!!");
            }
        }

        private void button_FilterSet_Click(object sender, EventArgs e)
        {
            // The struct is filled field by field and passed by ref to CAN_SetCANFilter.
            CANbus.can_filter_t filter = new CANbus.can_filter_t();

            // Filter numbers 0 to 13 come straight from the list position.
            filter.num = (UInt16)comboBox_FilterNum.SelectedIndex;
            // Hex parsing rejects a "0x" prefix, empty or non-hex text and more than 8 hex digits;
            // then no filter is set and the bad input is logged.
            try
            {
                filter.id = UInt32.Parse(textBox_FilterID.Text, System.Globalization.NumberStyles.HexNumber);
                filter.mid = UInt32.Parse(textBox_FilterMID.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                Add_Message("Invalid filter ID or mask ID!!!");
                return;
            }
            // Each index maps to a field value: RTR Data=0 and Remote=1, IDE Standard=0 and
            // Extended=1, activation Disable=0 and Enable=1.
            filter.rtr = (UInt16)comboBox_FilterRTR.SelectedIndex;
            filter.ide = (UInt16)comboBox_FilterIDE.SelectedIndex;
            filter.act = (UInt16)comboBox_FilterAct.SelectedIndex;

            int result = CANbus.CAN_SetCANFilter(ref filter);
            if (result == 1)
            {
                Add_Message("Set CAN filter success.");
            }
            else
            {
                Add_Message("Set CAN filter failed!!!");
            }
        }

        private void button_MsgSend_Click(object sender, EventArgs e)
        {
            CANbus.can_msg_t tx_msg = new CANbus.can_msg_t();

            // A fresh 8-byte array is made for each send, so nothing is left over from the last
            // message.
            tx_msg.data = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                tx_msg.data[i] = 0;
            }


            // All eight data boxes are parsed whatever the DLC. Each one must hold a hex byte from
            // 00 to FF, or nothing is sent and the bad input is logged.
            try
            {
                tx_msg.id = UInt32.Parse(textBox_MsgID.Text, System.Globalization.NumberStyles.HexNumber);
                // As with the filter, list positions become the field values: IDE 0 is standard,
                // RTR 0 is data, and DLC is the index itself.
                tx_msg.ide = (UInt16)comboBox_MsgIDE.SelectedIndex;
                tx_msg.rtr = (UInt16)comboBox_MsgRTR.SelectedIndex;
                tx_msg.dlc = (UInt16)comboBox_MsgDLC.SelectedIndex;
                tx_msg.data[0] = byte.Parse(textBox_MsgData1.Text, System.Globalization.NumberStyles.HexNumber);
                tx_msg.data[1] = byte.Parse(textBox_MsgData2.Text, System.Globalization.NumberStyles.HexNumber);
                tx_msg.data[2] = byte.Parse(textBox_MsgData3.Text, System.Globalization.NumberStyles.HexNumber);
                tx_msg.data[3] = byte.Parse(textBox_MsgData4.Text, System.Globalization.NumberStyles.HexNumber);
                tx_msg.data[4] = byte.Parse(textBox_MsgData5.Text, System.Globalization.NumberStyles.HexNumber);
                tx_msg.data[5] = byte.Parse(textBox_MsgData6.Text, System.Globalization.NumberStyles.HexNumber);
                tx_msg.data[6] = byte.Parse(textBox_MsgData7.Text, System.Globalization.NumberStyles.HexNumber);
                tx_msg.data[7] = byte.Parse(textBox_MsgData8.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                Add_Message("Invalid message ID or data!!!");
                return;
            }

            // The ID is cut to the width its IDE allows, and the box is rewritten to show the
            // value actually sent. For example, "FFFF" with Standard gives 0x7FF, and "FFFFFFFF"
            // with Extended gives 1FFFFFFF.
            if (tx_msg.ide == 0)
            {
                tx_msg.id = (tx_msg.id & 0x7FF);
                textBox_MsgID.Text = tx_msg.id.ToString("X");
            }
            else
            {
                tx_msg.id = (tx_msg.id & 0x1FFFFFFF);
                textBox_MsgID.Text = tx_msg.id.ToString("X");
            }

            // Taken before the send. The error branches below use it, but the success branch reads
            // the clock again after the call, once for each time field.
            DateTime send_time = DateTime.Now;

            int result = CANbus.CAN_SetCANSendMessage(ref tx_msg);

            // Only 1 counts as a successful send. Codes 0, 2, 3 and any other value all raise the
            // error count, and each of them logs its own text with the error count at the front.
            switch (result)
            {
                case 0:
                    string msg0;

                    nTotalErrorSend += 1;
                    textBox_TotalErrorSend.Text = nTotalErrorSend.ToString();

                    // The line starts with the error count and the send time and ends with the
                    // reason, for example "03 09:15:02:007 ==> Transmit Fail!!!".
                    msg0 = nTotalErrorSend.ToString("D2") + " ";
                    msg0 = msg0 + send_time.Hour.ToString("D2") + ":";
                    msg0 = msg0 + send_time.Minute.ToString("D2") + ":";
                    msg0 = msg0 + send_time.Second.ToString("D2") + ":";
                    msg0 = msg0 + send_time.Millisecond.ToString("D3") + " ==> Transmit Fail!!!";
                    Add_Message(msg0);
                    break;

                case 1: //傳送成功 
                    string msg1;

                    nTotalSend += 1;
                    textBox_TotalSend.Text = nTotalSend.ToString();

                    msg1 = nTotalSend.ToString("D2") + " ";
                    msg1 = msg1 + DateTime.Now.Hour.ToString("D2") + ":";
                    msg1 = msg1 + DateTime.Now.Minute.ToString("D2") + ":";
                    msg1 = msg1 + DateTime.Now.Second.ToString("D2") + ":";
                    msg1 = msg1 + DateTime.Now.Millisecond.ToString("D3") + " ==> ";
                    msg1 = msg1 + "ID:0x" + tx_msg.id.ToString("X1") + " ";
                    msg1 = msg1 + "IDE:" + tx_msg.ide.ToString("D1") + " ";
                    msg1 = msg1 + "RTR:" + tx_msg.rtr.ToString("D1") + " ";
                    msg1 = msg1 + "DLC:" + tx_msg.dlc.ToString("D1") + " ";
                    // Logs only the first dlc bytes, at most 8, even though all eight boxes were
                    // parsed.
                    for (int i = 0; i < 8 && i < tx_msg.dlc; i++)
                    {
                        msg1 = msg1 + "0x" + tx_msg.data[i].ToString("X2") + " ";
                    }
                    Add_Message(msg1);
                    break;

                case 2: //傳送端需要等待 
                    string msg2;

                    nTotalErrorSend += 1;
                    textBox_TotalErrorSend.Text = nTotalErrorSend.ToString();

                    msg2 = nTotalErrorSend.ToString("D2") + " ";
                    msg2 = msg2 + send_time.Hour.ToString("D2") + ":";
                    msg2 = msg2 + send_time.Minute.ToString("D2") + ":";
                    msg2 = msg2 + send_time.Second.ToString("D2") + ":";
                    msg2 = msg2 + send_time.Millisecond.ToString("D3") + " ==> Transmit Pending!!!";
                    Add_Message(msg2);
                    break;

                case 3: //傳送 FIFO 滿 
                    string msg3;

                    nTotalErrorSend += 1;
                    textBox_TotalErrorSend.Text = nTotalErrorSend.ToString();

                    msg3 = nTotalErrorSend.ToString("D2") + " ";
                    msg3 = msg3 + send_time.Hour.ToString("D2") + ":";
                    msg3 = msg3 + send_time.Minute.ToString("D2") + ":";
                    msg3 = msg3 + send_time.Second.ToString("D2") + ":";
                    msg3 = msg3 + send_time.Millisecond.ToString("D3") + " ==> Transmit Buffer full!!!";
                    Add_Message(msg3);
                    break;

                default: //傳送失敗 
                    string msg;

                    nTotalErrorSend += 1;
                    textBox_TotalErrorSend.Text = nTotalErrorSend.ToString();

                    msg = nTotalErrorSend.ToString("D2") + " ";
                    msg = msg + send_time.Hour.ToString("D2") + ":";
                    msg = msg + send_time.Minute.ToString("D2") + ":";
                    msg = msg + send_time.Second.ToString("D2") + ":";
                    msg = msg + send_time.Millisecond.ToString("D3") + " ==> Can't send message!!!";
                    Add_Message(msg);
                    break;
            }
        }

        /// <summary>
        /// Tracks whether the timer is running; the button switches between its two states based on
        /// this flag.
        /// </summary>
        private bool g_IsAutoSend;
        private void button_AutoSend_Click(object sender, EventArgs e)
        {
            if (g_IsAutoSend == false)
            {
                // Int32.Parse throws on empty or non-numeric text, and the Interval setter throws
                // for values below 1. Either way it is logged before the flag is set, so the button
                // stays in its "Auto Send" state.
                try
                {
                    int Timeout = Int32.Parse(textBox_AutoMsgTimer.Text, System.Globalization.NumberStyles.Integer);
                    timer1.Interval = Timeout;
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
                {
                    Add_Message("Invalid auto send time!!!");
                    return;
                }
                // Starts only after a valid interval has been set, so the timer never runs with a
                // rejected value.
                timer1.Start();
                button_AutoSend.Text = "Stop Send";
                g_IsAutoSend = true;
            }
            else
            {
                // Stopping leaves Interval as it was; the next start parses the box again.
                timer1.Stop();
                button_AutoSend.Text = "Auto Send";
                g_IsAutoSend = false;
            }
        }

        /// <summary>
        /// Ticks run on the UI thread and reuse the Send handler, so every tick re-reads the
        /// message fields. A bad value in any of them is logged again on each tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            button_MsgSend_Click(sender, e);
        }

        private void button_ClearList_Click(object sender, EventArgs e)
        {
            // Resetting the receive count under the lock stops it from mixing with an increment on
            // the receive thread; the next frame received is then logged with count 01.
            nTotalSend = 0;
            nTotalErrorSend = 0;
            lock (nTotalReceiveLock)
            {
                nTotalReceive = 0;
            }

            textBox_TotalSend.Text = nTotalSend.ToString();
            textBox_TotalErrorSend.Text = nTotalErrorSend.ToString();
            textBox_TotalReceive.Text = nTotalReceive.ToString();

            // Clears only the display. Frames still waiting in the device FIFO are not touched.
            listBox_Msg.Items.Clear();
        }
    }
}
