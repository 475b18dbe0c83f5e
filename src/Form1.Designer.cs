namespace MVS2623_CAN_Utility
{
    partial class Form1
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_Speed = new System.Windows.Forms.ComboBox();
            this.button_Stop = new System.Windows.Forms.Button();
            this.button_ClearFIFO = new System.Windows.Forms.Button();
            this.button_ErrorCode = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_FilterNum = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_FilterID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_FilterMID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_FilterRTR = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_FilterIDE = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_FilterAct = new System.Windows.Forms.ComboBox();
            this.button_FilterSet = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_MsgID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_MsgIDE = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox_MsgRTR = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_MsgDLC = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_MsgData1 = new System.Windows.Forms.TextBox();
            this.textBox_MsgData2 = new System.Windows.Forms.TextBox();
            this.textBox_MsgData3 = new System.Windows.Forms.TextBox();
            this.textBox_MsgData4 = new System.Windows.Forms.TextBox();
            this.textBox_MsgData5 = new System.Windows.Forms.TextBox();
            this.textBox_MsgData6 = new System.Windows.Forms.TextBox();
            this.textBox_MsgData7 = new System.Windows.Forms.TextBox();
            this.textBox_MsgData8 = new System.Windows.Forms.TextBox();
            this.button_MsgSend = new System.Windows.Forms.Button();
            this.textBox_AutoMsgTimer = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.button_AutoSend = new System.Windows.Forms.Button();
            this.listBox_Msg = new System.Windows.Forms.ListBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_TotalSend = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_TotalErrorSend = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_TotalReceive = new System.Windows.Forms.TextBox();
            this.button_ClearList = new System.Windows.Forms.Button();
            this.button_Speed = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox_FWVersion = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "CAN Speed ";
            // 
            // comboBox_Speed
            // 
            this.comboBox_Speed.FormattingEnabled = true;
            this.comboBox_Speed.Location = new System.Drawing.Point(77, 16);
            this.comboBox_Speed.Name = "comboBox_Speed";
            this.comboBox_Speed.Size = new System.Drawing.Size(76, 20);
            this.comboBox_Speed.TabIndex = 4;
            // 
            // button_Stop
            // 
            this.button_Stop.Location = new System.Drawing.Point(363, 7);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(98, 36);
            this.button_Stop.TabIndex = 5;
            this.button_Stop.Text = "Stop Transmit";
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
            // 
            // button_ClearFIFO
            // 
            this.button_ClearFIFO.Location = new System.Drawing.Point(466, 7);
            this.button_ClearFIFO.Name = "button_ClearFIFO";
            this.button_ClearFIFO.Size = new System.Drawing.Size(111, 36);
            this.button_ClearFIFO.TabIndex = 6;
            this.button_ClearFIFO.Text = "Clear receive FIFO";
            this.button_ClearFIFO.UseVisualStyleBackColor = true;
            this.button_ClearFIFO.Click += new System.EventHandler(this.button_ClearFIFO_Click);
            // 
            // button_ErrorCode
            // 
            this.button_ErrorCode.Location = new System.Drawing.Point(582, 7);
            this.button_ErrorCode.Name = "button_ErrorCode";
            this.button_ErrorCode.Size = new System.Drawing.Size(116, 36);
            this.button_ErrorCode.TabIndex = 7;
            this.button_ErrorCode.Text = "Get CAN error code";
            this.button_ErrorCode.UseVisualStyleBackColor = true;
            this.button_ErrorCode.Click += new System.EventHandler(this.button_ErrorCode_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "Number";
            // 
            // comboBox_FilterNum
            // 
            this.comboBox_FilterNum.FormattingEnabled = true;
            this.comboBox_FilterNum.Location = new System.Drawing.Point(55, 24);
            this.comboBox_FilterNum.Name = "comboBox_FilterNum";
            this.comboBox_FilterNum.Size = new System.Drawing.Size(35, 20);
            this.comboBox_FilterNum.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(96, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "ID";
            // 
            // textBox_FilterID
            // 
            this.textBox_FilterID.Location = new System.Drawing.Point(119, 24);
            this.textBox_FilterID.Name = "textBox_FilterID";
            this.textBox_FilterID.Size = new System.Drawing.Size(56, 22);
            this.textBox_FilterID.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(181, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "Mask ID";
            // 
            // textBox_FilterMID
            // 
            this.textBox_FilterMID.Location = new System.Drawing.Point(232, 24);
            this.textBox_FilterMID.Name = "textBox_FilterMID";
            this.textBox_FilterMID.Size = new System.Drawing.Size(56, 22);
            this.textBox_FilterMID.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(294, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "RTR";
            // 
            // comboBox_FilterRTR
            // 
            this.comboBox_FilterRTR.FormattingEnabled = true;
            this.comboBox_FilterRTR.Location = new System.Drawing.Point(328, 24);
            this.comboBox_FilterRTR.Name = "comboBox_FilterRTR";
            this.comboBox_FilterRTR.Size = new System.Drawing.Size(46, 20);
            this.comboBox_FilterRTR.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(380, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "IDE";
            // 
            // comboBox_FilterIDE
            // 
            this.comboBox_FilterIDE.FormattingEnabled = true;
            this.comboBox_FilterIDE.Location = new System.Drawing.Point(410, 24);
            this.comboBox_FilterIDE.Name = "comboBox_FilterIDE";
            this.comboBox_FilterIDE.Size = new System.Drawing.Size(66, 20);
            this.comboBox_FilterIDE.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(482, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "Activation";
            // 
            // comboBox_FilterAct
            // 
            this.comboBox_FilterAct.FormattingEnabled = true;
            this.comboBox_FilterAct.Location = new System.Drawing.Point(541, 24);
            this.comboBox_FilterAct.Name = "comboBox_FilterAct";
            this.comboBox_FilterAct.Size = new System.Drawing.Size(56, 20);
            this.comboBox_FilterAct.TabIndex = 19;
            // 
            // button_FilterSet
            // 
            this.button_FilterSet.Location = new System.Drawing.Point(603, 15);
            this.button_FilterSet.Name = "button_FilterSet";
            this.button_FilterSet.Size = new System.Drawing.Size(75, 36);
            this.button_FilterSet.TabIndex = 20;
            this.button_FilterSet.Text = "Set";
            this.button_FilterSet.UseVisualStyleBackColor = true;
            this.button_FilterSet.Click += new System.EventHandler(this.button_FilterSet_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 21;
            this.label8.Text = "ID";
            // 
            // textBox_MsgID
            // 
            this.textBox_MsgID.Location = new System.Drawing.Point(31, 22);
            this.textBox_MsgID.Name = "textBox_MsgID";
            this.textBox_MsgID.Size = new System.Drawing.Size(72, 22);
            this.textBox_MsgID.TabIndex = 22;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(137, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 12);
            this.label9.TabIndex = 23;
            this.label9.Text = "IDE";
            // 
            // comboBox_MsgIDE
            // 
            this.comboBox_MsgIDE.FormattingEnabled = true;
            this.comboBox_MsgIDE.Location = new System.Drawing.Point(167, 22);
            this.comboBox_MsgIDE.Name = "comboBox_MsgIDE";
            this.comboBox_MsgIDE.Size = new System.Drawing.Size(121, 20);
            this.comboBox_MsgIDE.TabIndex = 24;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(293, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 12);
            this.label10.TabIndex = 25;
            this.label10.Text = "RTR";
            // 
            // comboBox_MsgRTR
            // 
            this.comboBox_MsgRTR.FormattingEnabled = true;
            this.comboBox_MsgRTR.Location = new System.Drawing.Point(327, 22);
            this.comboBox_MsgRTR.Name = "comboBox_MsgRTR";
            this.comboBox_MsgRTR.Size = new System.Drawing.Size(60, 20);
            this.comboBox_MsgRTR.TabIndex = 26;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 58);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 12);
            this.label11.TabIndex = 27;
            this.label11.Text = "DLC";
            // 
            // comboBox_MsgDLC
            // 
            this.comboBox_MsgDLC.FormattingEnabled = true;
            this.comboBox_MsgDLC.Location = new System.Drawing.Point(42, 55);
            this.comboBox_MsgDLC.Name = "comboBox_MsgDLC";
            this.comboBox_MsgDLC.Size = new System.Drawing.Size(37, 20);
            this.comboBox_MsgDLC.TabIndex = 28;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(90, 58);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(97, 12);
            this.label12.TabIndex = 29;
            this.label12.Text = "Data (0x00 ~ 0xFF)";
            // 
            // textBox_MsgData1
            // 
            this.textBox_MsgData1.Location = new System.Drawing.Point(193, 55);
            this.textBox_MsgData1.Name = "textBox_MsgData1";
            this.textBox_MsgData1.Size = new System.Drawing.Size(23, 22);
            this.textBox_MsgData1.TabIndex = 30;
            // 
            // textBox_MsgData2
            // 
            this.textBox_MsgData2.Location = new System.Drawing.Point(222, 55);
            this.textBox_MsgData2.Name = "textBox_MsgData2";
            this.textBox_MsgData2.Size = new System.Drawing.Size(23, 22);
            this.textBox_MsgData2.TabIndex = 31;
            // 
            // textBox_MsgData3
            // 
            this.textBox_MsgData3.Location = new System.Drawing.Point(251, 55);
            this.textBox_MsgData3.Name = "textBox_MsgData3";
            this.textBox_MsgData3.Size = new System.Drawing.Size(23, 22);
            this.textBox_MsgData3.TabIndex = 32;
            // 
            // textBox_MsgData4
            // 
            this.textBox_MsgData4.Location = new System.Drawing.Point(280, 55);
            this.textBox_MsgData4.Name = "textBox_MsgData4";
            this.textBox_MsgData4.Size = new System.Drawing.Size(23, 22);
            this.textBox_MsgData4.TabIndex = 33;
            // 
            // textBox_MsgData5
            // 
            this.textBox_MsgData5.Location = new System.Drawing.Point(309, 55);
            this.textBox_MsgData5.Name = "textBox_MsgData5";
            this.textBox_MsgData5.Size = new System.Drawing.Size(23, 22);
            this.textBox_MsgData5.TabIndex = 34;
            // 
            // textBox_MsgData6
            // 
            this.textBox_MsgData6.Location = new System.Drawing.Point(338, 55);
            this.textBox_MsgData6.Name = "textBox_MsgData6";
            this.textBox_MsgData6.Size = new System.Drawing.Size(23, 22);
            this.textBox_MsgData6.TabIndex = 35;
            // 
            // textBox_MsgData7
            // 
            this.textBox_MsgData7.Location = new System.Drawing.Point(367, 55);
            this.textBox_MsgData7.Name = "textBox_MsgData7";
            this.textBox_MsgData7.Size = new System.Drawing.Size(23, 22);
            this.textBox_MsgData7.TabIndex = 36;
            // 
            // textBox_MsgData8
            // 
            this.textBox_MsgData8.Location = new System.Drawing.Point(396, 55);
            this.textBox_MsgData8.Name = "textBox_MsgData8";
            this.textBox_MsgData8.Size = new System.Drawing.Size(23, 22);
            this.textBox_MsgData8.TabIndex = 37;
            // 
            // button_MsgSend
            // 
            this.button_MsgSend.Location = new System.Drawing.Point(427, 26);
            this.button_MsgSend.Name = "button_MsgSend";
            this.button_MsgSend.Size = new System.Drawing.Size(60, 48);
            this.button_MsgSend.TabIndex = 38;
            this.button_MsgSend.Text = "Send";
            this.button_MsgSend.UseVisualStyleBackColor = true;
            this.button_MsgSend.Click += new System.EventHandler(this.button_MsgSend_Click);
            // 
            // textBox_AutoMsgTimer
            // 
            this.textBox_AutoMsgTimer.Location = new System.Drawing.Point(16, 41);
            this.textBox_AutoMsgTimer.Name = "textBox_AutoMsgTimer";
            this.textBox_AutoMsgTimer.Size = new System.Drawing.Size(49, 22);
            this.textBox_AutoMsgTimer.TabIndex = 39;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(71, 44);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(18, 12);
            this.label13.TabIndex = 40;
            this.label13.Text = "ms";
            // 
            // button_AutoSend
            // 
            this.button_AutoSend.Location = new System.Drawing.Point(95, 26);
            this.button_AutoSend.Name = "button_AutoSend";
            this.button_AutoSend.Size = new System.Drawing.Size(75, 48);
            this.button_AutoSend.TabIndex = 41;
            this.button_AutoSend.Text = "Auto Send";
            this.button_AutoSend.UseVisualStyleBackColor = true;
            this.button_AutoSend.Click += new System.EventHandler(this.button_AutoSend_Click);
            // 
            // listBox_Msg
            // 
            this.listBox_Msg.FormattingEnabled = true;
            this.listBox_Msg.ItemHeight = 12;
            this.listBox_Msg.Location = new System.Drawing.Point(12, 218);
            this.listBox_Msg.Name = "listBox_Msg";
            this.listBox_Msg.Size = new System.Drawing.Size(567, 184);
            this.listBox_Msg.TabIndex = 42;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(588, 218);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 12);
            this.label14.TabIndex = 43;
            this.label14.Text = "Total Send :";
            // 
            // textBox_TotalSend
            // 
            this.textBox_TotalSend.Location = new System.Drawing.Point(590, 233);
            this.textBox_TotalSend.Name = "textBox_TotalSend";
            this.textBox_TotalSend.Size = new System.Drawing.Size(100, 22);
            this.textBox_TotalSend.TabIndex = 44;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(588, 267);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(97, 12);
            this.label15.TabIndex = 45;
            this.label15.Text = "Total Send (Error) :";
            // 
            // textBox_TotalErrorSend
            // 
            this.textBox_TotalErrorSend.Location = new System.Drawing.Point(590, 282);
            this.textBox_TotalErrorSend.Name = "textBox_TotalErrorSend";
            this.textBox_TotalErrorSend.Size = new System.Drawing.Size(100, 22);
            this.textBox_TotalErrorSend.TabIndex = 46;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(588, 315);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(75, 12);
            this.label16.TabIndex = 47;
            this.label16.Text = "Total Receive :";
            // 
            // textBox_TotalReceive
            // 
            this.textBox_TotalReceive.Location = new System.Drawing.Point(590, 330);
            this.textBox_TotalReceive.Name = "textBox_TotalReceive";
            this.textBox_TotalReceive.Size = new System.Drawing.Size(100, 22);
            this.textBox_TotalReceive.TabIndex = 48;
            // 
            // button_ClearList
            // 
            this.button_ClearList.Location = new System.Drawing.Point(590, 363);
            this.button_ClearList.Name = "button_ClearList";
            this.button_ClearList.Size = new System.Drawing.Size(100, 39);
            this.button_ClearList.TabIndex = 49;
            this.button_ClearList.Text = "Clear";
            this.button_ClearList.UseVisualStyleBackColor = true;
            this.button_ClearList.Click += new System.EventHandler(this.button_ClearList_Click);
            // 
            // button_Speed
            // 
            this.button_Speed.Location = new System.Drawing.Point(160, 7);
            this.button_Speed.Name = "button_Speed";
            this.button_Speed.Size = new System.Drawing.Size(75, 36);
            this.button_Speed.TabIndex = 50;
            this.button_Speed.Text = "Set";
            this.button_Speed.UseVisualStyleBackColor = true;
            this.button_Speed.Click += new System.EventHandler(this.button_Speed_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox_FilterNum);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_FilterID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox_FilterMID);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBox_FilterRTR);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboBox_FilterIDE);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.comboBox_FilterAct);
            this.groupBox1.Controls.Add(this.button_FilterSet);
            this.groupBox1.Location = new System.Drawing.Point(12, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(685, 59);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_MsgSend);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.textBox_MsgID);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.comboBox_MsgIDE);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.comboBox_MsgRTR);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.comboBox_MsgDLC);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.textBox_MsgData1);
            this.groupBox2.Controls.Add(this.textBox_MsgData2);
            this.groupBox2.Controls.Add(this.textBox_MsgData3);
            this.groupBox2.Controls.Add(this.textBox_MsgData8);
            this.groupBox2.Controls.Add(this.textBox_MsgData4);
            this.groupBox2.Controls.Add(this.textBox_MsgData7);
            this.groupBox2.Controls.Add(this.textBox_MsgData5);
            this.groupBox2.Controls.Add(this.textBox_MsgData6);
            this.groupBox2.Location = new System.Drawing.Point(12, 112);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(496, 94);
            this.groupBox2.TabIndex = 52;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Message";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button_AutoSend);
            this.groupBox3.Controls.Add(this.textBox_AutoMsgTimer);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Location = new System.Drawing.Point(514, 112);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(183, 94);
            this.groupBox3.TabIndex = 53;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Auto Send Message";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(239, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(73, 12);
            this.label17.TabIndex = 54;
            this.label17.Text = "Firmware ver :";
            // 
            // textBox_FWVersion
            // 
            this.textBox_FWVersion.Location = new System.Drawing.Point(318, 15);
            this.textBox_FWVersion.Name = "textBox_FWVersion";
            this.textBox_FWVersion.Size = new System.Drawing.Size(40, 22);
            this.textBox_FWVersion.TabIndex = 55;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 412);
            this.Controls.Add(this.textBox_FWVersion);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.button_Speed);
            this.Controls.Add(this.button_ClearList);
            this.Controls.Add(this.textBox_TotalReceive);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.textBox_TotalErrorSend);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBox_TotalSend);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.listBox_Msg);
            this.Controls.Add(this.button_ErrorCode);
            this.Controls.Add(this.button_ClearFIFO);
            this.Controls.Add(this.button_Stop);
            this.Controls.Add(this.comboBox_Speed);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Name = "Form1";
            this.Text = "MVS2623 CANbus Utility V1.0";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_Speed;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.Button button_ClearFIFO;
        private System.Windows.Forms.Button button_ErrorCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_FilterNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_FilterID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_FilterMID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_FilterRTR;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_FilterIDE;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox_FilterAct;
        private System.Windows.Forms.Button button_FilterSet;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_MsgID;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox_MsgIDE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBox_MsgRTR;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox_MsgDLC;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox_MsgData1;
        private System.Windows.Forms.TextBox textBox_MsgData2;
        private System.Windows.Forms.TextBox textBox_MsgData3;
        private System.Windows.Forms.TextBox textBox_MsgData4;
        private System.Windows.Forms.TextBox textBox_MsgData5;
        private System.Windows.Forms.TextBox textBox_MsgData6;
        private System.Windows.Forms.TextBox textBox_MsgData7;
        private System.Windows.Forms.TextBox textBox_MsgData8;
        private System.Windows.Forms.Button button_MsgSend;
        private System.Windows.Forms.TextBox textBox_AutoMsgTimer;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button button_AutoSend;
        private System.Windows.Forms.ListBox listBox_Msg;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_TotalSend;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_TotalErrorSend;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox_TotalReceive;
        private System.Windows.Forms.Button button_ClearList;
        private System.Windows.Forms.Button button_Speed;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox_FWVersion;
    }
}
