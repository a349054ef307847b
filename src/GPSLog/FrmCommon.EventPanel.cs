/*
 * Builds the rows of the event table on the form. Each call appends one row to tabpanAuth and puts
 * a panel in column 0. That panel holds the event name label, plus an optional 16-character text
 * box and an optional numeric box with a unit label. Later columns get check boxes. The
 * flag-driven overloads take separate booleans and put check boxes straight into table cells. The
 * overloads taking an eep2id and a SerialPort.AuthEventStatus read show and disable flags from
 * that status and group SMS and Call boxes into per-cell panels. Each created control is handed
 * back through a ref parameter, and all overloads share tabpanAuth and the two static row
 * counters.
 */
using System;
using System.Windows.Forms;

namespace GPSLog
{
    /// <summary>Business Function Base Form</summary>
    public partial class FrmCommon : Form
    {
        /// <summary>
        /// Table that receives one new row per added event. Its columns must already exist, because
        /// the code only adds rows and places controls by column index: the name panel goes in
        /// column 0 and check boxes in columns 1 onward.
        /// </summary>
        public TableLayoutPanel tabpanAuth;
        /// <summary>
        /// Tooltip component used only by the flag-driven full overload, and only for event name
        /// labels whose text matches a known name.
        /// </summary>
        private ToolTip toolTip1;
        /// <summary>
        /// Set to tabpanAuth.RowCount after each added row. Being static, it is shared by every
        /// FrmCommon instance, so with two open forms it holds the count of whichever form added a
        /// row last.
        /// </summary>
        private static int _fixSMSTableRowCount;
        /// <summary>
        /// Holds the same value with the same sharing as the field above, written in the same step
        /// of each full overload.
        /// </summary>
        private static int currentTotalRowCount;
        /// <summary>
        /// 增加事件到Panel中
        /// </summary>
        /// <param name="eventStr"></param>
        /// <param name="isSMSEvent"></param>
        /// <param name="checkboxArray"></param>
        /// <param name="hasSMSHeader"></param>
        /// <param name="txtbox"></param>
        /// <param name="isGPRSEvent"></param>
        /// <param name="chkGPRS"></param>
        /// <param name="isPhotoEvent"></param>
        /// <param name="chkPhoto"></param>
        /// <param name="isBuzzerEvent"></param>
        /// <param name="chkBuzzer"></param>
        /// <param name="tipstr"></param>
        private void addEventToPanel(string eventStr, bool isSMSEvent,
            ref CheckBox[] checkboxArray, bool hasSMSHeader, ref TextBox txtbox,
            bool isGPRSEvent, ref CheckBox chkGPRS, bool isPhotoEvent, ref CheckBox chkPhoto,
            bool isBuzzerEvent, ref CheckBox chkBuzzer, string tipstr)
        {
            // Gives the full overload's ref argument something to bind to. Because hasValue is
            // passed as false, this box is never replaced, placed or shown. tipstr is not
            // forwarded, and the full overload builds its tooltip from eventStr instead.
            NumericUpDown numCtrl1 = new NumericUpDown();
            this.addEventToPanel(eventStr, isSMSEvent,
            ref checkboxArray, hasSMSHeader, ref txtbox,
            isGPRSEvent, ref chkGPRS, isPhotoEvent, ref chkPhoto,
            isBuzzerEvent, ref chkBuzzer,false, ref numCtrl1);
        }


        /// <summary>
        /// EEPROM2-13和14的事件
        /// </summary>
        /// <param name="eep2id"></param>
        /// <param name="authEventStatus"></param>
        /// <param name="eventStr"></param>
        /// <param name="checkboxArray"></param>
        /// <param name="txtbox"></param>
        /// <param name="chkGPRS"></param>
        /// <param name="chkPhoto"></param>
        /// <param name="chkBuzzer"></param>
        /// <param name="checkboxArrayCall"></param>
        /// <param name="tipstr"></param>
        private void addEventToPanel(ushort eep2id, SerialPort.AuthEventStatus authEventStatus, string eventStr, ref CheckBox[] checkboxArray,
            ref TextBox txtbox, ref CheckBox chkGPRS, ref CheckBox chkPhoto, ref CheckBox chkBuzzer, ref CheckBox[] checkboxArrayCall, string tipstr)
        {
            // Has the same placeholder role as in the short flag-driven overload: with hasValue
            // false no numeric box is built. checkboxArray and checkboxArrayCall still need at
            // least five slots whenever the status shows or disables SMS or Call.
            NumericUpDown numCtrl1 = new NumericUpDown();
            this.addEventToPanel(eep2id, authEventStatus, eventStr, ref checkboxArray,
            ref txtbox, ref chkGPRS, ref chkPhoto, ref chkBuzzer, false, ref numCtrl1, ref checkboxArrayCall);
        }

        /// <summary>
        /// 增加事件到Panel中
        /// </summary>
        /// <param name="eventStr"></param>
        /// <param name="isSMSEvent"></param>
        /// <param name="checkboxArray"></param>
        /// <param name="hasSMSHeader"></param>
        /// <param name="txtbox"></param>
        /// <param name="isGPRSEvent"></param>
        /// <param name="chkGPRS"></param>
        /// <param name="isPhotoEvent"></param>
        /// <param name="chkPhoto"></param>
        /// <param name="isBuzzerEvent"></param>
        /// <param name="chkBuzzer"></param>
        /// <param name="hasValue"></param>
        /// <param name="numCtrl"></param>
        /// <param name="maxvalue"></param>
        /// <param name="unit"></param>
        /// <param name="tipstr"></param>
        private void addEventToPanel(string eventStr, bool isSMSEvent,
            ref CheckBox[] checkboxArray, bool hasSMSHeader, ref TextBox txtbox,
            bool isGPRSEvent, ref CheckBox chkGPRS, bool isPhotoEvent, ref CheckBox chkPhoto,
            bool isBuzzerEvent, ref CheckBox chkBuzzer, bool hasValue, ref NumericUpDown numCtrl, uint maxvalue = 0, string unit = "", string tipstr = "")
        {
            // Tab numbering restarts at 0 on every call, so each row reuses the same TabIndex
            // values. They only order controls that share a parent.
            int tabIndex = 0;//设置tabindex
            // RowCount grows first, so this row's content goes into index RowCount - 2, one above
            // the last row. Example: RowCount 3 becomes 4, controls land in row 2, and row 3 stays
            // as the trailing row.
            this.tabpanAuth.RowCount = this.tabpanAuth.RowCount + 1;
            // Both static counters get the new count, which includes the trailing row.
            currentTotalRowCount = this.tabpanAuth.RowCount;
            _fixSMSTableRowCount = this.tabpanAuth.RowCount;
            // One 30-pixel absolute style per added row keeps RowStyles growing in step with
            // RowCount. The height checks at the end of the method index into it.
            this.tabpanAuth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            // Fill docking makes the name panel cover the whole column 0 cell, so its children can
            // be placed at fixed pixel offsets.
            System.Windows.Forms.Panel panEventName = new Panel();
            panEventName.Dock = DockStyle.Fill;

            System.Windows.Forms.Label lblEventName = new System.Windows.Forms.Label();
            lblEventName.Left = 17;
            lblEventName.Top = 5;
            lblEventName.Text = eventStr;
            // With AutoSize off, the fixed 180-pixel width ends before the text box, which starts
            // at Left 197.
            lblEventName.AutoSize = false;
            lblEventName.Width = 180;
            panEventName.Controls.Add(lblEventName);
            // The incoming tipstr value is dropped here: tooltip text now depends only on the
            // event name. A name not matched below gets no tooltip.
            tipstr = lblEventName.Text;
            // Each check is an exact, case-sensitive comparison against a fixed event name, and a
            // match picks a text from Resources.Tip. The ifs are independent, but at most one can
            // match because the names differ. A name with extra spaces or different wording
            // matches none.
            if (lblEventName.Text == "SOS求救")
            {
                tipstr = Resources.Tip.SOSinput1Active;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "终端电池低电")
            {
                tipstr = Resources.Tip.LowBattery;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "超速")
            {
                tipstr = Resources.Tip.Speeding;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "丢失GPS信号")
            {
                tipstr = Resources.Tip.EnterGPSBlindAlarm;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "收到GPS信号")
            {
                tipstr = Resources.Tip.ExitGPSBlindAlarm;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "进入休眠模式")
            {
                tipstr = Resources.Tip.EnterSleep;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "退出休眠模式")
            {
                tipstr = Resources.Tip.ExitSleep;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "终端开机")
            {
                tipstr = Resources.Tip.Reboot;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "心跳")
            {
                tipstr = Resources.Tip.HeartbeatReport;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "拐弯")
            {
                tipstr = Resources.Tip.HeadingChangeReport;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "定距追踪")
            {
                tipstr = Resources.Tip.DistanceintervalReport;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "拖车")
            {
                tipstr = Resources.Tip.TowAlarm;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "求救打电话")
            {
                tipstr = Resources.Tip.SOSCall;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "拒绝接听来电")
            {
                tipstr = Resources.Tip.RejectIncomingCall;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "自动接听来电")
            {
                tipstr = Resources.Tip.AutoAnswerIncomingCall;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "来电后回复位置")
            {
                tipstr = Resources.Tip.ReportLocationafterCallingin;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "进入电子围栏")
            {
                tipstr = Resources.Tip.EnterGeofence;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            if (lblEventName.Text == "离开电子围栏")
            {
                tipstr = Resources.Tip.ExitGeofence;
                this.toolTip1.SetToolTip(lblEventName, tipstr);
            }
            // The header box starts empty, and MaxLength 16 limits typing only, not text set from
            // code. It takes the current tabIndex (0 here) and advances it, so later boxes in the
            // row follow it in tab order.
            if (hasSMSHeader)
            {
                // The new box replaces whatever the caller passed by ref, so afterwards the
                // caller's variable refers to this row's box.
                txtbox = new System.Windows.Forms.TextBox();
                txtbox.Left = 197;
                txtbox.Top = 3;
                txtbox.Text = "";
                txtbox.Width = 143;
                txtbox.MaxLength = 16;
                txtbox.TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                panEventName.Controls.Add(txtbox);

            }
            // The numeric box sits at Left 357, right of the text box's end at 197 + 143 = 340.
            // Its unit label sits at 415, just past the box's 60-pixel width.
            if (hasValue)
            {
                // Like the text box, this replaces the caller's ref variable, including the
                // placeholder made by the short overload if that path ever set hasValue.
                numCtrl = new System.Windows.Forms.NumericUpDown();
                numCtrl.Left = 357;
                numCtrl.Top = 5;
                numCtrl.Width = 60;
                // maxvalue defaults to 0. A caller that sets hasValue but omits maxvalue therefore
                // gets a box whose only allowed value is 0.
                numCtrl.Maximum = maxvalue;
                numCtrl.Minimum = 0;
                numCtrl.TabIndex = tabIndex;
                tabIndex = tabIndex + 1;

                // RecoverNum runs each time this numeric box loses focus. Only this overload wires
                // it; the status-driven overload does not.
                numCtrl.Leave += new EventHandler(RecoverNum);

                // The unit label has a fixed 90-pixel width with AutoSize off, so longer unit text
                // is cut at that width.
                System.Windows.Forms.Label lblUnit = new System.Windows.Forms.Label();
                lblUnit.Left = 415;
                lblUnit.Top = 5;
                lblUnit.Text = unit;
                lblUnit.AutoSize = false;
                lblUnit.Width = 90;
                panEventName.Controls.Add(numCtrl);
                panEventName.Controls.Add(lblUnit);
            }
            // The panel goes into column 0 of the content row after its children were added, so it
            // enters the table already filled.
            this.tabpanAuth.Controls.Add(panEventName, 0, this.tabpanAuth.RowCount - 2);

            // checkboxArray must have at least five slots. Slots 0 to 4 are overwritten with new
            // boxes, so earlier boxes are no longer reached through the array.
            if (isSMSEvent)
            {
                checkboxArray[0] = new System.Windows.Forms.CheckBox();
                checkboxArray[0].Anchor = AnchorStyles.None;
                checkboxArray[0].AutoSize = true;
                checkboxArray[0].Size = new System.Drawing.Size(15, 14);
                checkboxArray[0].TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                checkboxArray[0].UseVisualStyleBackColor = true;
                // The name uses tabIndex after the increment, one above the box's own TabIndex.
                // With no header and no value, the first box gets TabIndex 0 and Name SMS11, and
                // the fifth gets TabIndex 4 and Name SMS55. Rows built with the same flags
                // therefore get the same names.
                checkboxArray[0].Name = "SMS1" + tabIndex.ToString();

                checkboxArray[1] = new System.Windows.Forms.CheckBox();
                checkboxArray[1].Anchor = AnchorStyles.None;
                checkboxArray[1].AutoSize = true;
                checkboxArray[1].Size = new System.Drawing.Size(15, 14);
                checkboxArray[1].TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                checkboxArray[1].UseVisualStyleBackColor = true;
                checkboxArray[1].Name = "SMS2" + tabIndex.ToString();

                checkboxArray[2] = new System.Windows.Forms.CheckBox();
                checkboxArray[2].Anchor = AnchorStyles.None;
                checkboxArray[2].AutoSize = true;
                checkboxArray[2].Size = new System.Drawing.Size(15, 14);
                checkboxArray[2].TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                checkboxArray[2].UseVisualStyleBackColor = true;
                checkboxArray[2].Name = "SMS3" + tabIndex.ToString();

                checkboxArray[3] = new System.Windows.Forms.CheckBox();
                checkboxArray[3].Anchor = AnchorStyles.None;
                checkboxArray[3].AutoSize = true;
                checkboxArray[3].Size = new System.Drawing.Size(15, 14);
                checkboxArray[3].TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                checkboxArray[3].UseVisualStyleBackColor = true;
                checkboxArray[3].Name = "SMS4" + tabIndex.ToString();

                checkboxArray[4] = new System.Windows.Forms.CheckBox();
                checkboxArray[4].Anchor = AnchorStyles.None;
                checkboxArray[4].AutoSize = true;
                checkboxArray[4].Size = new System.Drawing.Size(15, 14);
                checkboxArray[4].TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                checkboxArray[4].UseVisualStyleBackColor = true;
                checkboxArray[4].Name = "SMS5" + tabIndex.ToString();

                // The five SMS boxes fill columns 1 to 5 of the content row, in array order.
                this.tabpanAuth.Controls.Add(checkboxArray[0], 1, this.tabpanAuth.RowCount - 2);
                this.tabpanAuth.Controls.Add(checkboxArray[1], 2, this.tabpanAuth.RowCount - 2);
                this.tabpanAuth.Controls.Add(checkboxArray[2], 3, this.tabpanAuth.RowCount - 2);
                this.tabpanAuth.Controls.Add(checkboxArray[3], 4, this.tabpanAuth.RowCount - 2);
                this.tabpanAuth.Controls.Add(checkboxArray[4], 5, this.tabpanAuth.RowCount - 2);
            }
            // Here GPRS goes to column 7, Photo to 8 and Buzzer to 9, leaving column 6 empty. The
            // status-driven overload puts the same boxes in columns 6, 7 and 8.
            if (isGPRSEvent)
            {
                chkGPRS = new System.Windows.Forms.CheckBox();
                chkGPRS.Anchor = AnchorStyles.None;
                chkGPRS.AutoSize = true;
                chkGPRS.Size = new System.Drawing.Size(15, 14);
                chkGPRS.TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                chkGPRS.UseVisualStyleBackColor = true;
                // As with the SMS boxes, the name ends in the tab count after the increment.
                // Example: with no header, no value and five SMS boxes this gives TabIndex 5 and
                // Name GPRS6.
                chkGPRS.Name = "GPRS" + tabIndex.ToString();
                this.tabpanAuth.Controls.Add(chkGPRS, 7, this.tabpanAuth.RowCount - 2);
            }
            if (isPhotoEvent)
            {
                chkPhoto = new System.Windows.Forms.CheckBox();
                chkPhoto.Anchor = AnchorStyles.None;
                chkPhoto.AutoSize = true;
                chkPhoto.Size = new System.Drawing.Size(15, 14);
                chkPhoto.TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                chkPhoto.UseVisualStyleBackColor = true;
                chkPhoto.Name = "Photo" + tabIndex.ToString();
                this.tabpanAuth.Controls.Add(chkPhoto, 8, this.tabpanAuth.RowCount - 2);
            }
            if (isBuzzerEvent)
            {
                chkBuzzer = new System.Windows.Forms.CheckBox();
                chkBuzzer.Anchor = AnchorStyles.None;
                chkBuzzer.AutoSize = true;
                chkBuzzer.Size = new System.Drawing.Size(15, 14);
                chkBuzzer.TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                chkBuzzer.UseVisualStyleBackColor = true;
                chkBuzzer.Name = "Buzzer" + tabIndex.ToString();
                this.tabpanAuth.Controls.Add(chkBuzzer, 9, this.tabpanAuth.RowCount - 2);
            }
            // Keeps the index inside RowStyles if the table has fewer styles than rows. It is
            // normally true, since a style was added above. Example: RowCount 4 with four styles
            // sets styles 2 and 3 to 30 pixels.
            if (this.tabpanAuth.RowStyles.Count > this.tabpanAuth.RowCount - 2)
                this.tabpanAuth.RowStyles[this.tabpanAuth.RowCount - 2].Height = 30F;

            // Also sets the trailing row to 30 pixels, so it matches the content rows.
            if (this.tabpanAuth.RowStyles.Count > this.tabpanAuth.RowCount - 1)
                this.tabpanAuth.RowStyles[this.tabpanAuth.RowCount - 1].Height = 30F;
        }

        /// <summary>
        /// 带禁用被控制时的事件API
        /// </summary>
        /// <param name="eep2id"></param>
        /// <param name="authEventStatus"></param>
        /// <param name="eventStr"></param>
        /// <param name="checkboxArray"></param>
        /// <param name="txtbox"></param>
        /// <param name="chkGPRS"></param>
        /// <param name="chkPhoto"></param>
        /// <param name="chkBuzzer"></param>
        /// <param name="hasValue"></param>
        /// <param name="numCtrl"></param>
        /// <param name="checkboxArrayCall"></param>
        /// <param name="maxvalue"></param>
        /// <param name="unit"></param>
        private void addEventToPanel(ushort eep2id, SerialPort.AuthEventStatus authEventStatus, string eventStr,
           ref CheckBox[] checkboxArray, ref TextBox txtbox, ref CheckBox chkGPRS, ref CheckBox chkPhoto, ref CheckBox chkBuzzer,
            bool hasValue, ref NumericUpDown numCtrl, ref CheckBox[] checkboxArrayCall, uint maxvalue = 0, string unit = "")
        {
            // Layout is suspended while this row's controls are created and placed, and resumed at
            // the end. The table then lays out once per row rather than once per added control.
            this.tabpanAuth.SuspendLayout();
            // Tab numbering starts from 400 in this overload rather than 0. As in the flag-driven
            // overload, it restarts on every call.
            int tabIndex = 400;//设置tabindex
            // Uses the same row step as the flag-driven overload: RowCount grows first and content
            // goes to index RowCount - 2.
            this.tabpanAuth.RowCount = this.tabpanAuth.RowCount + 1;
            currentTotalRowCount = this.tabpanAuth.RowCount;
            _fixSMSTableRowCount = this.tabpanAuth.RowCount;
            this.tabpanAuth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            System.Windows.Forms.Panel panEventName = new Panel();
            // The panel and label get fixed names, so every row built here repeats eventNamePanl
            // and eventName. These names do not tell rows apart.
            panEventName.Name = "eventNamePanl";
            panEventName.Dock = DockStyle.Fill;

            System.Windows.Forms.Label lblEventName = new System.Windows.Forms.Label();
            lblEventName.Left = 17;
            lblEventName.Top = 5;
            lblEventName.Name = "eventName";
            lblEventName.Text = eventStr;
            lblEventName.AutoSize = false;
            lblEventName.Width = 180;
            panEventName.Controls.Add(lblEventName);



            // The text box appears only when the status asks for the SMS header. It is 148 pixels
            // wide here against 143 in the flag-driven overload.
            if (authEventStatus.isShowSMSHeader)
            {
                txtbox = new System.Windows.Forms.TextBox();
                txtbox.Left = 197;
                txtbox.Top = 3;
                txtbox.Text = "";
                txtbox.Width = 148;
                txtbox.MaxLength = 16;
                txtbox.TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                panEventName.Controls.Add(txtbox);

            }
            // Builds the same numeric box and unit label as the flag-driven overload, but attaches
            // no Leave handler.
            if (hasValue)
            {
                numCtrl = new System.Windows.Forms.NumericUpDown();
                numCtrl.Left = 357;
                numCtrl.Top = 5;
                numCtrl.Width = 60;
                numCtrl.Maximum = maxvalue;
                numCtrl.Minimum = 0;
                numCtrl.TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                System.Windows.Forms.Label lblUnit = new System.Windows.Forms.Label();
                lblUnit.Left = 415;
                lblUnit.Top = 5;
                lblUnit.Text = unit;
                lblUnit.AutoSize = false;
                lblUnit.Width = 90;
                panEventName.Controls.Add(numCtrl);
                panEventName.Controls.Add(lblUnit);
            }
            // The name panel is placed before any check box, at column 0 of the content row.
            this.tabpanAuth.Controls.Add(panEventName, 0, this.tabpanAuth.RowCount - 2);

            // The five cell panels exist when SMS or Call is shown or disabled.
            if (authEventStatus.isShowSMS || authEventStatus.isShowCall || authEventStatus.isDisableSMS || authEventStatus.isDisableCall)
            {
                // Each panel is named with the current tab count, e.g. pan0401 when a header box
                // took 400, or pan0400 without one. Each panel fills one cell and holds an SMS box
                // and a Call box side by side.
                Panel pan0 = new Panel(); pan0.Name = "pan0" + tabIndex.ToString(); pan0.Dock = DockStyle.Fill; pan0.Size = new System.Drawing.Size(134, 24);
                Panel pan1 = new Panel(); pan1.Name = "pan1" + tabIndex.ToString(); pan1.Dock = DockStyle.Fill; pan1.Size = new System.Drawing.Size(134, 24);
                Panel pan2 = new Panel(); pan2.Name = "pan2" + tabIndex.ToString(); pan2.Dock = DockStyle.Fill; pan2.Size = new System.Drawing.Size(134, 24);
                Panel pan3 = new Panel(); pan3.Name = "pan3" + tabIndex.ToString(); pan3.Dock = DockStyle.Fill; pan3.Size = new System.Drawing.Size(134, 24);
                Panel pan4 = new Panel(); pan4.Name = "pan4" + tabIndex.ToString(); pan4.Dock = DockStyle.Fill; pan4.Size = new System.Drawing.Size(134, 24);
                // Show and disable flags are combined with OR, so a box is created when either is
                // set. A disabled box still exists and can display a state.
                if (authEventStatus.isShowSMS || authEventStatus.isDisableSMS)
                {
                    checkboxArray[0] = new System.Windows.Forms.CheckBox();
                    checkboxArray[0].Anchor = AnchorStyles.None;
                    checkboxArray[0].AutoSize = true;
                    checkboxArray[0].Size = new System.Drawing.Size(15, 14);
                    checkboxArray[0].TabIndex = tabIndex;
                    tabIndex = tabIndex + 1;
                    checkboxArray[0].UseVisualStyleBackColor = true;
                    // The name again uses the incremented count. With a header box at 400, the
                    // first SMS box gets TabIndex 401 and Name EEP2SMS1402.
                    checkboxArray[0].Name = "EEP2SMS1" + tabIndex.ToString();
                    // Left 37 places the SMS box in the left part of its cell panel. The matching
                    // Call box uses Left 84 in the same panel.
                    checkboxArray[0].Left = 37;
                    checkboxArray[0].Top = 3;
                    // The user cannot toggle a disabled box, but code can still set Checked. That
                    // raises CheckedChanged and runs Disable_Checked_Changed.
                    if (authEventStatus.isDisableSMS)
                    {
                        checkboxArray[0].Enabled = false;
                        checkboxArray[0].CheckedChanged += new EventHandler(Disable_Checked_Changed);
                    }
                    pan0.Controls.Add(checkboxArray[0]);


                    checkboxArray[1] = new System.Windows.Forms.CheckBox();
                    checkboxArray[1].Anchor = AnchorStyles.None;
                    checkboxArray[1].AutoSize = true;
                    checkboxArray[1].Size = new System.Drawing.Size(15, 14);
                    checkboxArray[1].TabIndex = tabIndex;
                    tabIndex = tabIndex + 1;
                    checkboxArray[1].UseVisualStyleBackColor = true;
                    checkboxArray[1].Name = "EEP2SMS2" + tabIndex.ToString();
                    checkboxArray[1].Left = 37;
                    checkboxArray[1].Top = 3;
                    if (authEventStatus.isDisableSMS)
                    {
                        checkboxArray[1].Enabled = false;
                        checkboxArray[1].CheckedChanged += new EventHandler(Disable_Checked_Changed);
                    }
                    pan1.Controls.Add(checkboxArray[1]);


                    checkboxArray[2] = new System.Windows.Forms.CheckBox();
                    checkboxArray[2].Anchor = AnchorStyles.None;
                    checkboxArray[2].AutoSize = true;
                    checkboxArray[2].Size = new System.Drawing.Size(15, 14);
                    checkboxArray[2].TabIndex = tabIndex;
                    tabIndex = tabIndex + 1;
                    checkboxArray[2].UseVisualStyleBackColor = true;
                    checkboxArray[2].Name = "EEP2SMS3" + tabIndex.ToString();
                    checkboxArray[2].Left = 37;
                    checkboxArray[2].Top = 3;
                    if (authEventStatus.isDisableSMS)
                    {
                        checkboxArray[2].Enabled = false;
                        checkboxArray[2].CheckedChanged += new EventHandler(Disable_Checked_Changed);
                    }
                    pan2.Controls.Add(checkboxArray[2]);


                    checkboxArray[3] = new System.Windows.Forms.CheckBox();
                    checkboxArray[3].Anchor = AnchorStyles.None;
                    checkboxArray[3].AutoSize = true;
                    checkboxArray[3].Size = new System.Drawing.Size(15, 14);
                    checkboxArray[3].TabIndex = tabIndex;
                    tabIndex = tabIndex + 1;
                    checkboxArray[3].UseVisualStyleBackColor = true;
                    checkboxArray[3].Name = "EEP2SMS4" + tabIndex.ToString();
                    checkboxArray[3].Left = 37;
                    checkboxArray[3].Top = 3;
                    if (authEventStatus.isDisableSMS)
                    {
                        checkboxArray[3].Enabled = false;
                        checkboxArray[3].CheckedChanged += new EventHandler(Disable_Checked_Changed);
                    }
                    pan3.Controls.Add(checkboxArray[3]);


                    checkboxArray[4] = new System.Windows.Forms.CheckBox();
                    checkboxArray[4].Anchor = AnchorStyles.None;
                    checkboxArray[4].AutoSize = true;
                    checkboxArray[4].Size = new System.Drawing.Size(15, 14);
                    checkboxArray[4].TabIndex = tabIndex;
                    tabIndex = tabIndex + 1;
                    checkboxArray[4].UseVisualStyleBackColor = true;
                    checkboxArray[4].Name = "EEP2SMS5" + tabIndex.ToString();
                    checkboxArray[4].Left = 37;
                    checkboxArray[4].Top = 3;
                    if (authEventStatus.isDisableSMS)
                    {
                        checkboxArray[4].Enabled = false;
                        checkboxArray[4].CheckedChanged += new EventHandler(Disable_Checked_Changed);
                    }
                    pan4.Controls.Add(checkboxArray[4]);

                    // Panels are placed inside each inner block, so they also appear when only
                    // Call flags are set. When both blocks run, the same panels are placed again
                    // in the same cells.
                    this.tabpanAuth.Controls.Add(pan0, 1, this.tabpanAuth.RowCount - 2);
                    this.tabpanAuth.Controls.Add(pan1, 2, this.tabpanAuth.RowCount - 2);
                    this.tabpanAuth.Controls.Add(pan2, 3, this.tabpanAuth.RowCount - 2);
                    this.tabpanAuth.Controls.Add(pan3, 4, this.tabpanAuth.RowCount - 2);
                    this.tabpanAuth.Controls.Add(pan4, 5, this.tabpanAuth.RowCount - 2);
                }
                // Call boxes go into the same five panels as the SMS boxes. checkboxArrayCall must
                // also have at least five slots.
                if (authEventStatus.isShowCall || authEventStatus.isDisableCall)
                {
                    checkboxArrayCall[0] = new System.Windows.Forms.CheckBox();
                    checkboxArrayCall[0].Anchor = AnchorStyles.None;
                    checkboxArrayCall[0].AutoSize = true;
                    checkboxArrayCall[0].Size = new System.Drawing.Size(15, 14);
                    checkboxArrayCall[0].TabIndex = tabIndex;
                    tabIndex = tabIndex + 1;
                    checkboxArrayCall[0].UseVisualStyleBackColor = true;
                    checkboxArrayCall[0].Name = "EEP2Call1" + tabIndex.ToString();
                    // Left 84 keeps the Call box right of the SMS box at Left 37. Its TabIndex
                    // continues after the SMS boxes, e.g. 406 to 410 after a header box at 400 and
                    // SMS boxes at 401 to 405.
                    checkboxArrayCall[0].Left = 84;
                    checkboxArrayCall[0].Top = 3;
                    if (authEventStatus.isDisableCall)
                    {
                        checkboxArrayCall[0].Enabled = false;
                        checkboxArrayCall[0].CheckedChanged += new EventHandler(Disable_Checked_Changed);
                    }
                    pan0.Controls.Add(checkboxArrayCall[0]);


                    checkboxArrayCall[1] = new System.Windows.Forms.CheckBox();
                    checkboxArrayCall[1].Anchor = AnchorStyles.None;
                    checkboxArrayCall[1].AutoSize = true;
                    checkboxArrayCall[1].Size = new System.Drawing.Size(15, 14);
                    checkboxArrayCall[1].TabIndex = tabIndex;
                    tabIndex = tabIndex + 1;
                    checkboxArrayCall[1].UseVisualStyleBackColor = true;
                    checkboxArrayCall[1].Name = "EEP2Call2" + tabIndex.ToString();
                    checkboxArrayCall[1].Left = 84;
                    checkboxArrayCall[1].Top = 3;
                    if (authEventStatus.isDisableCall)
                    {
                        checkboxArrayCall[1].Enabled = false;
                        checkboxArrayCall[1].CheckedChanged += new EventHandler(Disable_Checked_Changed);
                    }
                    pan1.Controls.Add(checkboxArrayCall[1]);


                    checkboxArrayCall[2] = new System.Windows.Forms.CheckBox();
                    checkboxArrayCall[2].Anchor = AnchorStyles.None;
                    checkboxArrayCall[2].AutoSize = true;
                    checkboxArrayCall[2].Size = new System.Drawing.Size(15, 14);
                    checkboxArrayCall[2].TabIndex = tabIndex;
                    tabIndex = tabIndex + 1;
                    checkboxArrayCall[2].UseVisualStyleBackColor = true;
                    checkboxArrayCall[2].Name = "EEP2Call3" + tabIndex.ToString();
                    checkboxArrayCall[2].Left = 84;
                    checkboxArrayCall[2].Top = 3;
                    if (authEventStatus.isDisableCall)
                    {
                        checkboxArrayCall[2].Enabled = false;
                        checkboxArrayCall[2].CheckedChanged += new EventHandler(Disable_Checked_Changed);
                    }
                    pan2.Controls.Add(checkboxArrayCall[2]);


                    checkboxArrayCall[3] = new System.Windows.Forms.CheckBox();
                    checkboxArrayCall[3].Anchor = AnchorStyles.None;
                    checkboxArrayCall[3].AutoSize = true;
                    checkboxArrayCall[3].Size = new System.Drawing.Size(15, 14);
                    checkboxArrayCall[3].TabIndex = tabIndex;
                    tabIndex = tabIndex + 1;
                    checkboxArrayCall[3].UseVisualStyleBackColor = true;
                    checkboxArrayCall[3].Name = "EEP2Call4" + tabIndex.ToString();
                    checkboxArrayCall[3].Left = 84;
                    checkboxArrayCall[3].Top = 3;
                    if (authEventStatus.isDisableCall)
                    {
                        checkboxArrayCall[3].Enabled = false;
                        checkboxArrayCall[3].CheckedChanged += new EventHandler(Disable_Checked_Changed);
                    }
                    pan3.Controls.Add(checkboxArrayCall[3]);


                    checkboxArrayCall[4] = new System.Windows.Forms.CheckBox();
                    checkboxArrayCall[4].Anchor = AnchorStyles.None;
                    checkboxArrayCall[4].AutoSize = true;
                    checkboxArrayCall[4].Size = new System.Drawing.Size(15, 14);
                    checkboxArrayCall[4].TabIndex = tabIndex;
                    tabIndex = tabIndex + 1;
                    checkboxArrayCall[4].UseVisualStyleBackColor = true;
                    checkboxArrayCall[4].Name = "EEP2Call5" + tabIndex.ToString();
                    checkboxArrayCall[4].Left = 84;
                    checkboxArrayCall[4].Top = 3;
                    if (authEventStatus.isDisableCall)
                    {
                        checkboxArrayCall[4].Enabled = false;
                        checkboxArrayCall[4].CheckedChanged += new EventHandler(Disable_Checked_Changed);
                    }
                    pan4.Controls.Add(checkboxArrayCall[4]);

                    // Without SMS flags these calls are the only placement of the panels, in
                    // columns 1 to 5 of the content row.
                    this.tabpanAuth.Controls.Add(pan0, 1, this.tabpanAuth.RowCount - 2);
                    this.tabpanAuth.Controls.Add(pan1, 2, this.tabpanAuth.RowCount - 2);
                    this.tabpanAuth.Controls.Add(pan2, 3, this.tabpanAuth.RowCount - 2);
                    this.tabpanAuth.Controls.Add(pan3, 4, this.tabpanAuth.RowCount - 2);
                    this.tabpanAuth.Controls.Add(pan4, 5, this.tabpanAuth.RowCount - 2);
                }
            }


            // GPRS, Photo and Buzzer follow the same show-or-disable rule, but sit directly in
            // table cells rather than in panels.
            if (authEventStatus.isShowGPRS || authEventStatus.isDisableGPRS)
            {
                chkGPRS = new System.Windows.Forms.CheckBox();
                chkGPRS.Anchor = AnchorStyles.None;
                chkGPRS.AutoSize = true;
                chkGPRS.Size = new System.Drawing.Size(15, 14);
                chkGPRS.TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                chkGPRS.UseVisualStyleBackColor = true;
                chkGPRS.Name = "GPRS" + tabIndex.ToString();
                if (authEventStatus.isDisableGPRS)
                {
                    chkGPRS.Enabled = false;
                    chkGPRS.CheckedChanged += new EventHandler(Disable_Checked_Changed);
                }
                // Column 6 here, one column left of where the flag-driven overload puts its GPRS
                // box.
                this.tabpanAuth.Controls.Add(chkGPRS, 6, this.tabpanAuth.RowCount - 2);
            }
            // Photo goes to column 7 and keeps the running tab count after any SMS, Call and GPRS
            // boxes.
            if (authEventStatus.isShowPhoto || authEventStatus.isDisablePhoto)
            {
                chkPhoto = new System.Windows.Forms.CheckBox();
                chkPhoto.Anchor = AnchorStyles.None;
                chkPhoto.AutoSize = true;
                chkPhoto.Size = new System.Drawing.Size(15, 14);
                chkPhoto.TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                chkPhoto.UseVisualStyleBackColor = true;
                chkPhoto.Name = "Photo" + tabIndex.ToString();
                if (authEventStatus.isDisablePhoto)
                {
                    chkPhoto.Enabled = false;
                    chkPhoto.CheckedChanged += new EventHandler(Disable_Checked_Changed);
                }
                this.tabpanAuth.Controls.Add(chkPhoto, 7, this.tabpanAuth.RowCount - 2);
            }
            // Buzzer goes to column 8 and is the last control added to the row.
            if (authEventStatus.isShowBuzzer || authEventStatus.isDisableBuzzer)
            {
                chkBuzzer = new System.Windows.Forms.CheckBox();
                chkBuzzer.Anchor = AnchorStyles.None;
                chkBuzzer.AutoSize = true;
                chkBuzzer.Size = new System.Drawing.Size(15, 14);
                chkBuzzer.TabIndex = tabIndex;
                tabIndex = tabIndex + 1;
                chkBuzzer.UseVisualStyleBackColor = true;
                chkBuzzer.Name = "Buzzer" + tabIndex.ToString();
                if (authEventStatus.isDisableBuzzer)
                {
                    chkBuzzer.Enabled = false;
                    chkBuzzer.CheckedChanged += new EventHandler(Disable_Checked_Changed);
                }
                this.tabpanAuth.Controls.Add(chkBuzzer, 8, this.tabpanAuth.RowCount - 2);
            }
            // Applies the same two height guards as the flag-driven overload, setting the content
            // row and the trailing row to 30 pixels.
            if (this.tabpanAuth.RowStyles.Count > this.tabpanAuth.RowCount - 2)
                this.tabpanAuth.RowStyles[this.tabpanAuth.RowCount - 2].Height = 30F;

            if (this.tabpanAuth.RowStyles.Count > this.tabpanAuth.RowCount - 1)
            {
                this.tabpanAuth.RowStyles[this.tabpanAuth.RowCount - 1].Height = 30F;
            }

            // Pairs with the SuspendLayout at the start, and the table performs its pending layout
            // here. An exception earlier in the method, such as a check box array with fewer than
            // five slots, skips this call and leaves layout suspended.
            this.tabpanAuth.ResumeLayout();
        }
    }
}
