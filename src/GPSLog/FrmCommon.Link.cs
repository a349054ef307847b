/*
 * Drives the device link behind the authorization form: each button queues ClsCommand requests
 * through checkAndSendCommand and then calls sendCommandInBuffer once, and replies come back
 * through the CommandReplied event into commandReplied, which switches on the command type to fill
 * the global ClsAuth objects and refresh the controls. Opening the port queues a device-info and
 * an EEPROM-version read, and the version reply builds the event rows that later reads and writes
 * iterate. _readingdata is raised by a read and cleared when the buffer reports it is finished;
 * btnRead_Click and the write handlers here ignore clicks while it is set. doGPRSAuth and
 * doPhotoAuth copy checkbox states into Program.g_GPRSAuth and g_PhotoAuth, skipping any checkbox
 * that was never created.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GPSLog.SerialPort;

namespace GPSLog
{
    public partial class FrmCommon : Form
    {
        /// <summary>
        /// 读取由用户按钮发起; 第一条电子围栏记录到达时清掉上次的围栏行
        /// </summary>
        private bool isSysByUser;
        /// <summary>
        /// Raised together with isSysByUser at the start of every user read.
        /// </summary>
        private bool isFirstSys;
        /// <summary>
        /// 读取进行中, 这时写按钮不起作用
        /// </summary>
        internal bool _readingdata;
        /// <summary>
        /// Holds the geofence labels added by autoAddGeoFence so btnRead_Click can remove and
        /// dispose them before the next read's replies add new ones.
        /// </summary>
        private readonly List<Control> _geoFenceRows = new List<Control>();

        /// <summary>
        /// InitializeComponent must run first so cmbPort and the log box exist before the port list
        /// is filled and the link events can call into them. Port names are captured once here, so
        /// a port that appears later is not listed until the form is recreated. BufferFinished
        /// clears _readingdata, which is what lets the write buttons act again after a read.
        /// </summary>
        public FrmCommon()
        {
            InitializeComponent();
            cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            Program.g_ClsGPSLogCOM.AddInfoToText += new Galvovo.SerialPort.DeleAddInfoToText(addInfoToText);
            Program.g_ClsGPSLogCOM.PortStatusChanged += new Galvovo.SerialPort.DelePortStatusChanged(portStatusChanged);
            Program.g_ClsGPSLogCOM.CommandReplied += new DeleCommandReplied(commandReplied);
            Program.g_ClsGPSLogCOM.BufferFinished += delegate { _readingdata = false; };
        }

        private void addInfoToText(string info)
        {
            // Each entry is prefixed with the local time and ends with a newline, e.g. "14:05:09
            // 串口已打开", so the log holds one entry per line.
            txtLog.AppendText(DateTime.Now.ToString("HH:mm:ss ") + info + Environment.NewLine);
        }

        private void portStatusChanged(bool portstatus)
        {
            // The button text follows the port state reported by the link rather than being set in
            // btnOpen_Click, so it only changes when the link actually opens or closes.
            btnOpen.Text = portstatus ? "关闭串口" : "打开串口";
            addInfoToText(portstatus ? "串口已打开" : "串口已关闭");
        }

        /// <summary>
        /// 命令放入缓冲区; 串口未打开时拒绝, 不放入
        /// </summary>
        private void checkAndSendCommand(uint address, byte[] data, ushort length, EnumReadWrite readWrite, EnumCommandType commandType)
        {
            // Only queues: nothing goes out until the caller calls sendCommandInBuffer, which is
            // why every handler queues its whole batch first and sends once at the end. A refused
            // command is logged with its kind and decimal address, and each later command of the
            // batch is checked again on its own.
            if (!Program.g_ClsGPSLogCOM.isOpen)
            {
                addInfoToText("串口未打开, 命令未发送: " + readWrite + " " + address);
                return;
            }
            ClsCommand command = new ClsCommand();
            command.Address = address;
            command.Data = data;
            command.Length = length;
            command.ReadWrite = readWrite;
            command.CommandType = commandType;
            Program.g_ClsGPSLogCOM.addCommandToBuffer(command);
        }

        /// <summary>
        /// 打开串口后读设备信息和EEPROM版本, 版本应答到达时建立事件表格
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // The same button closes an open port; closing queues nothing.
            if (Program.g_ClsGPSLogCOM.isOpen)
            {
                Program.g_ClsGPSLogCOM.closePort();
                return;
            }
            try
            {
                // A failed open is reported in a message box and returns before any command is
                // queued.
                Program.g_ClsGPSLogCOM.openPort(cmbPort.Text.Trim());
            }
            catch (Exception exc)
            {
                MessageBox.Show("无法打开串口 \"" + cmbPort.Text + "\": " + exc.Message);
                return;
            }
            // Device info is queued before the EEPROM version, with address 0 and length 0 since
            // it is not an EEPROM read; the version read fetches one byte from OFFSET_EEP_VER.
            // _readingdata is not raised for these two, so the write buttons stay active
            // meanwhile.
            checkAndSendCommand(0, null, 0, EnumReadWrite.ReadDeviceInfo, EnumCommandType.READ_DEVICE_INFO);
            checkAndSendCommand((uint)EnumOffset.OFFSET_EEP_VER, null, 1, EnumReadWrite.Read, EnumCommandType.READ_EEP_VER);
            Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }

        /// <summary>
        /// 读取授权、电子围栏, EEPROM2表格还读每行的事件配置
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // A second click during a read is dropped rather than queuing a duplicate batch.
            if (_readingdata)
                return;
            isSysByUser = true;
            isFirstSys = true;
            // Geofence labels from the previous read are removed and disposed first; without this
            // each read would append another set of rows under the event table.
            foreach (Control row in _geoFenceRows)
            {
                tabpanAuth.Controls.Remove(row);
                row.Dispose();
            }
            _geoFenceRows.Clear();
            // The GPRS authorization arrives as two 16-byte halves from different offsets;
            // commandReplied decodes them at byte 0 and byte 16 of the same g_GPRSAuth, so
            // together they cover 32 bytes, while the buzzer set is read as one 32-byte block.
            checkAndSendCommand((uint)EnumOffset.OFFSET_GPRS_AUTH, null, 16, EnumReadWrite.Read, EnumCommandType.READ_GPRS_AUTH);
            checkAndSendCommand((uint)EnumOffset.OFFSET_OBD_GPRS_AUTH, null, 16, EnumReadWrite.Read, EnumCommandType.READ_OBD_GPRS_AUTH);
            checkAndSendCommand((uint)EnumOffset.OFFSET_OBD_BUZZER_AUTH, null, 32, EnumReadWrite.Read, EnumCommandType.READ_BUZZER_AUTH);
            // Photo authorization is read as 16 bytes only, and geofences as 8 × 16 = 128 bytes,
            // which the reply handler splits into eight records.
            checkAndSendCommand((uint)EnumOffset.OFFSET_PHOTO_AUTH, null, 16, EnumReadWrite.Read, EnumCommandType.READ_PHOTO_AUTH);
            checkAndSendCommand((uint)EnumOffset.OFFSET_GEOFENCE, null, 8 * 16, EnumReadWrite.Read, EnumCommandType.READ_GEOFENCE);
            // One event-config read per row in _eep2Rows, addressed by the row's event ID; if no
            // rows have been added, this loop queues nothing.
            foreach (ClsEventRow row in _eep2Rows)
                checkAndSendCommand(row.EventId, null, EVENTCFG.SIZE, EnumReadWrite.Read, EnumCommandType.READ_EVENT_CFG);
            // Set from isOpen rather than true: with the port closed every command above was
            // refused, and leaving the flag false keeps later clicks from being ignored.
            _readingdata = Program.g_ClsGPSLogCOM.isOpen;
            Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }

        private void btnWritePhotoAuth_Click(object sender, EventArgs e)
        {
            // Ignored while a read is pending, like the other write buttons.
            if (!_readingdata)
                sendWritePhotoAuth(true);
        }

        /// <summary>
        /// 每个号码一条80字节记录: 号码(16字节ASCII), 短信授权32字节, 电话授权32字节
        /// </summary>
        private void btnWriteSMSCallAuth_Click(object sender, EventArgs e)
        {
            if (_readingdata)
                return;
            // doSMSAuth and doCallAuth run before the loop, which then encodes Program.g_SMSAuth
            // and g_CallAuth for indexes 0 to 4.
            doSMSAuth();
            doCallAuth();
            for (int i = 0; i < 5; i++)
            {
                // The record starts zeroed, so a short number is padded with zero bytes, e.g. an
                // 11-digit number fills bytes 0–10 and leaves 11–15 at 0; longer numbers are cut
                // at 16 bytes, and Encoding.ASCII turns non-ASCII characters into '?'.
                byte[] record = new byte[80];
                byte[] number = Encoding.ASCII.GetBytes(Program.g_SMSAuth[i].Phone_Number);
                Array.Copy(number, record, Math.Min(number.Length, 16));
                // The two 32-byte sets land at bytes 16–47 and 48–79, filling the 80 bytes
                // exactly; an array longer than 32 bytes would make CopyTo throw at offset 48.
                Program.AuthToOBD32Bytes(Program.g_SMSAuth[i]).CopyTo(record, 16);
                Program.AuthToOBD32Bytes(Program.g_CallAuth[i]).CopyTo(record, 48);
                // Each number's record goes to its own address, EEP2_SMS_NO1 plus the index, so
                // numbers 1–5 use five consecutive addresses.
                checkAndSendCommand((uint)EnumOffset.EEP2_SMS_NO1 + (uint)i, record, (ushort)record.Length,
                    EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            }
            Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }

        /// <summary>
        /// EEPROM2表格每行的事件配置写到该行的事件ID
        /// </summary>
        private void btnWriteEventCFG_Click(object sender, EventArgs e)
        {
            if (_readingdata)
                return;
            // Each row is written to the same event ID its config was read from, with the length
            // taken from the encoded record; the button is hidden in the designer, so this runs
            // only once it is made visible.
            foreach (ClsEventRow row in _eep2Rows)
            {
                byte[] record = getEventCFGFromControls(row.txtSMSHeader, row.chkSMS, row.chkGPRS, row.chkPhoto, row.chkBuzzer, row.chkCall).ToBytes();
                checkAndSendCommand(row.EventId, record, (ushort)record.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            }
            Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }

        /// <summary>
        /// 应答交给对应的显示方法; 超时(data为null)时ClsGPSLogCOM已记录
        /// </summary>
        private void commandReplied(ClsCommand command, byte[] data)
        {
            // Timeouts arrive with null data and are already logged by the link, so no control is
            // touched for them.
            if (data == null)
                return;
            switch (command.CommandType)
            {
                case EnumCommandType.READ_DEVICE_INFO:
                    // Trailing NUL padding is trimmed before parsing; if the model matches no enum
                    // name, TryParse sets g_devicetype to 0.
                    string model = Encoding.ASCII.GetString(data).TrimEnd('\0');
                    Enum.TryParse(model, out Program.g_devicetype);
                    addInfoToText("终端型号: " + model);
                    break;
                case EnumCommandType.READ_EEP_VER:
                    addInfoToText("EEPROM版本: " + data[0]);
                    // Versions 2 and up pass true to addEventRows, e.g. version 1 passes false and
                    // version 3 passes true.
                    addEventRows(data[0] >= 2);
                    break;
                case EnumCommandType.READ_GPRS_AUTH:
                    // This half alone does not refresh the checkboxes; loadGPRSAuth runs only
                    // after the second half is decoded at offset 16, so both halves are in place
                    // when the boxes are set.
                    Program.BytesToAuth(data, 0, Program.g_GPRSAuth);
                    break;
                case EnumCommandType.READ_OBD_GPRS_AUTH:
                    Program.BytesToAuth(data, 16, Program.g_GPRSAuth);
                    loadGPRSAuth();
                    break;
                case EnumCommandType.READ_BUZZER_AUTH:
                    Program.BytesToAuth(data, 0, Program.g_BuzzerAuth);
                    loadOBDBuzzerAuth();
                    break;
                case EnumCommandType.READ_PHOTO_AUTH:
                    Program.BytesToAuth(data, 0, Program.g_PhotoAuth);
                    loadPhotoAuth();
                    break;
                case EnumCommandType.READ_GEOFENCE:
                    // Record i starts at byte 16 × i, e.g. the fourth fence (i = 3) is bytes
                    // 48–63; the reply must hold at least 128 bytes for Array.Copy.
                    for (int i = 0; i < 8; i++)
                    {
                        byte[] record = new byte[16];
                        Array.Copy(data, 16 * i, record, 0, 16);
                        addGeoFence(record, i);
                    }
                    break;
                case EnumCommandType.READ_EVENT_CFG:
                    // The reply is matched to its row by the address it was read from, which
                    // btnRead_Click set to the row's event ID, so the row must still be in
                    // _eep2Rows when the reply arrives.
                    ClsEventRow row = _eep2Rows.Find(r => r.EventId == command.Address);
                    EventCFGToControls(EVENTCFG.FromBytes(data), row.txtSMSHeader, row.chkSMS, row.chkGPRS, row.chkPhoto, row.chkBuzzer, row.chkCall, "");
                    break;
                case EnumCommandType.WRITE_SETTINGS:
                    // Write acknowledgments only log the address, in decimal.
                    addInfoToText("写入成功: " + command.Address);
                    break;
            }
        }

        /// <summary>
        /// 在事件行下面加一行显示电子围栏
        /// </summary>
        private void autoAddGeoFence(TableLayoutPanel panel, DataStructure.ClsGeoFence geoFence, int geoindex)
        {
            // Grows the table by one row and adds a 30-pixel row style only when styles run short,
            // keeping one style per row.
            panel.RowCount = panel.RowCount + 1;
            if (panel.RowStyles.Count < panel.RowCount)
                panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            Label label = new Label();
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            label.Text = string.Format("电子围栏{0}  纬度 {1:0.000000}  经度 {2:0.000000}  半径 {3}米  进入报警 {4}  离开报警 {5}",
                geoindex + 1, geoFence.Latitude, geoFence.Longitude, geoFence.Radius, geoFence.InAlarm ? "开" : "关", geoFence.OutAlarm ? "开" : "关");
            // The label goes into row RowCount − 2, one above the newly added last row, e.g.
            // RowCount 10 becomes 11 and the label lands in row 9. It spans all ten columns and is
            // tracked in _geoFenceRows so the next read can remove it.
            panel.Controls.Add(label, 0, panel.RowCount - 2);
            panel.SetColumnSpan(label, panel.ColumnCount);
            _geoFenceRows.Add(label);
        }

        /// <summary>
        /// 数字框文字为空或不是数字时恢复为最后的有效值
        /// </summary>
        private void RecoverNum(object sender, EventArgs e)
        {
            NumericUpDown numCtrl = (NumericUpDown)sender;
            decimal value;
            // TryParse fails on empty or non-numeric Text, e.g. cleared text with Value 5 becomes
            // "5" again; a parseable Text is left as typed.
            if (!decimal.TryParse(numCtrl.Text, out value))
                numCtrl.Text = numCtrl.Value.ToString();
        }

        /// <summary>
        /// 锁定的框保持不勾选
        /// </summary>
        private void Disable_Checked_Changed(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // Unchecking raises CheckedChanged again; that second call finds Checked false and
            // stops, so the handler does not loop.
            if (chk.Checked)
                chk.Checked = false;
        }

        /// <summary>
        /// Copies checkbox states into Program.g_GPRSAuth in memory only; nothing is sent. Each box
        /// is null-checked because its row may not exist in the current table, and the matching
        /// flag then keeps whatever was last read or set.
        /// </summary>
        private void doGPRSAuth()
        {
            // The SOS box writes SOS_Enable, which is the input-1-active flag, so no separate
            // input-1-active box is copied here.
            if (_chkGPRSSOSAlarm != null)
                Program.g_GPRSAuth.SOS_Enable = _chkGPRSSOSAlarm.Checked;
            if (_chkGPRSInput2Active != null)
                Program.g_GPRSAuth.In2_Enable = _chkGPRSInput2Active.Checked;
            if (_chkGPRSInput3Active != null)
                Program.g_GPRSAuth.In3_Enable = _chkGPRSInput3Active.Checked;
            if (_chkGPRSInput4Active != null)
                Program.g_GPRSAuth.In4_Enable = _chkGPRSInput4Active.Checked;
            if (_chkGPRSInput5Active != null)
                Program.g_GPRSAuth.In5_Enable = _chkGPRSInput5Active.Checked;
            if (_chkGPRSInput1Inactive != null)
                Program.g_GPRSAuth.In1_Inac_Enable = _chkGPRSInput1Inactive.Checked;
            if (_chkGPRSInput2Inactive != null)
                Program.g_GPRSAuth.In2_Inac_Enable = _chkGPRSInput2Inactive.Checked;
            if (_chkGPRSInput3Inactive != null)
                Program.g_GPRSAuth.In3_Inac_Enable = _chkGPRSInput3Inactive.Checked;
            if (_chkGPRSInput4Inactive != null)
                Program.g_GPRSAuth.In4_Inac_Enable = _chkGPRSInput4Inactive.Checked;
            if (_chkGPRSInput5Inactive != null)
                Program.g_GPRSAuth.In5_Inac_Enable = _chkGPRSInput5Inactive.Checked;
            if (_chkGPRSLowBattery != null)
                Program.g_GPRSAuth.Low_Battery_Enable = _chkGPRSLowBattery.Checked;
            if (_chkGPRSLowExtPower != null)
                Program.g_GPRSAuth.Low_External_Power_Enable = _chkGPRSLowExtPower.Checked;
            if (_chkGPRSSpeeding != null)
                Program.g_GPRSAuth.Speeding_Enable = _chkGPRSSpeeding.Checked;
            if (_chkGPRSEnterGeoFence != null)
                Program.g_GPRSAuth.Enter_Geo_Fence_Enable = _chkGPRSEnterGeoFence.Checked;
            if (_chkGPRSExitGeoFence != null)
                Program.g_GPRSAuth.Exit_Geo_Fence_Enable = _chkGPRSExitGeoFence.Checked;
            if (_chkGPRSExtPowerOn != null)
                Program.g_GPRSAuth.External_Power_On_Enable = _chkGPRSExtPowerOn.Checked;
            if (_chkGPRSExtPowerOff != null)
                Program.g_GPRSAuth.External_Power_Off_Enable = _chkGPRSExtPowerOff.Checked;
            // The GPS-blind enter and exit boxes set No_GPS_Signal_Enable and
            // Get_GPS_Signal_Enable.
            if (_chkGPRSEnterGPSBlind != null)
                Program.g_GPRSAuth.No_GPS_Signal_Enable = _chkGPRSEnterGPSBlind.Checked;
            if (_chkGPRSExitGPSBlind != null)
                Program.g_GPRSAuth.Get_GPS_Signal_Enable = _chkGPRSExitGPSBlind.Checked;
            if (_chkGPRSGPSAntennaCut != null)
                Program.g_GPRSAuth.GPS_Antenna_Cut_Enable = _chkGPRSGPSAntennaCut.Checked;
            if (_chkGPRSReboot != null)
                Program.g_GPRSAuth.Device_Reboot_Enable = _chkGPRSReboot.Checked;
            if (_chkGPRSHeartbeat != null)
                Program.g_GPRSAuth.Heartbeat_Report_Enable = _chkGPRSHeartbeat.Checked;
            if (_chkGPRSHeadingChange != null)
                Program.g_GPRSAuth.Heading_Change_Report_Enable = _chkGPRSHeadingChange.Checked;
            if (_chkGPRSDistance != null)
                Program.g_GPRSAuth.Distance_Interval_Report_Enable = _chkGPRSDistance.Checked;
            if (_chkGPRSTowAlarm != null)
                Program.g_GPRSAuth.Tow_Alarm_Enable = _chkGPRSTowAlarm.Checked;
            if (_chkGPRSGSMJamming != null)
                Program.g_GPRSAuth.GSM_Jammed_Enable = _chkGPRSGSMJamming.Checked;
            if (_chkGPRSGSMNOJamming != null)
                Program.g_GPRSAuth.GSM_No_Jamming_Enable = _chkGPRSGSMNOJamming.Checked;
            if (_chkGPRSPowerOff != null)
                Program.g_GPRSAuth.Power_Off_Enable = _chkGPRSPowerOff.Checked;
            if (_chkGPRSInstall != null)
                Program.g_GPRSAuth.Install = _chkGPRSInstall.Checked;
            if (_chkGPRSDropOff != null)
                Program.g_GPRSAuth.DropOff = _chkGPRSDropOff.Checked;
            if (_chkGPRSStill != null)
                Program.g_GPRSAuth.Still_Enable = _chkGPRSStill.Checked;
            if (_chkGPRSMove != null)
                Program.g_GPRSAuth.Move_Enable = _chkGPRSMove.Checked;
            if (_chkGPRSTotalDrive10H != null)
                Program.g_GPRSAuth.TotalDrive10H = _chkGPRSTotalDrive10H.Checked;
            if (_chkGPRSSpeeding30S != null)
                Program.g_GPRSAuth.SpeedingOver30S = _chkGPRSSpeeding30S.Checked;
            if (_chkGPRSRFID != null)
                Program.g_GPRSAuth.RFID_Enable = _chkGPRSRFID.Checked;
            if (_chkGPRSHighTemperature != null)
                Program.g_GPRSAuth.HighTemperature = _chkGPRSHighTemperature.Checked;
            if (_chkGPRSLowTemperature != null)
                Program.g_GPRSAuth.LowTemperature = _chkGPRSLowTemperature.Checked;
            if (_chkGPRSHighFuel != null)
                Program.g_GPRSAuth.HighFuel = _chkGPRSHighFuel.Checked;
            if (_chkGPRSLowFuel != null)
                Program.g_GPRSAuth.LowFuel = _chkGPRSLowFuel.Checked;
            // 与loadGPRSAuth相同: TC68CN和TC68EN的低油量框对应Low_Fuel_Alarm
            if ((Program.g_devicetype == EnumDeviceTypeForMM.TC68CN)
                || (Program.g_devicetype == EnumDeviceTypeForMM.TC68EN))
            {
                // Both LowFuel above and Low_Fuel_Alarm take this one box's state, so for these
                // two models the two event flags are always written equal.
                if (_chkGPRSLowFuel != null)
                    Program.g_GPRSAuth.Low_Fuel_Alarm = _chkGPRSLowFuel.Checked;
            }
            if (_chkGPRSEnterSleep != null)
                Program.g_GPRSAuth.Enter_Sleep_Enable = _chkGPRSEnterSleep.Checked;
            if (_chkGPRSExitSleep != null)
                Program.g_GPRSAuth.Exit_Sleep_Enable = _chkGPRSExitSleep.Checked;
            if (_chkGPRSOilSteal != null)
                Program.g_GPRSAuth.OilSteal = _chkGPRSOilSteal.Checked;
            if (_chkGPRSArm != null)
                Program.g_GPRSAuth.Arm = _chkGPRSArm.Checked;
            if (_chkGPRSDisarm != null)
                Program.g_GPRSAuth.Disarm = _chkGPRSDisarm.Checked;
            if (_chkGPRSSteal != null)
                Program.g_GPRSAuth.Stealing = _chkGPRSSteal.Checked;
            if (_chkGPRSSlowDownAcc != null)
                Program.g_GPRSAuth.Slow_Down_Acceleration_Alarm = _chkGPRSSlowDownAcc.Checked;
            if (_chkGPRSHardAcc != null)
                Program.g_GPRSAuth.Hard_Acceleration_Alarm = _chkGPRSHardAcc.Checked;
            if (_chkGPRSEngineOverRPM != null)
                Program.g_GPRSAuth.Engine_Over_Max_RPM = _chkGPRSEngineOverRPM.Checked;
            if (_chkGPRSEngineOverRPMBack != null)
                Program.g_GPRSAuth.Engine_Over_Max_RPM_Back = _chkGPRSEngineOverRPMBack.Checked;
            if (_chkGPRSParkingNotTurnOff != null)
                Program.g_GPRSAuth.Parking_Not_Turn_Off_Alarm = _chkGPRSParkingNotTurnOff.Checked;
            if (_chkGPRSParkingNotTurnOffBack != null)
                Program.g_GPRSAuth.Parking_Not_Turn_Off_Alarm_Back = _chkGPRSParkingNotTurnOffBack.Checked;
            if (_chkGPRSFatigueDriving != null)
                Program.g_GPRSAuth.Fatigue_Driving_Alarm = _chkGPRSFatigueDriving.Checked;
            if (_chkGPRSFatigueDrivingBack != null)
                Program.g_GPRSAuth.Fatigue_Driving_Alarm_Back = _chkGPRSFatigueDrivingBack.Checked;
            if (_chkGPRSCoolantTemperature != null)
                Program.g_GPRSAuth.Coolant_Temperature_Alarm = _chkGPRSCoolantTemperature.Checked;
            if (_chkGPRSSpeedingBack != null)
                Program.g_GPRSAuth.Speeding_Alarm_Back = _chkGPRSSpeedingBack.Checked;
            if (_chkGPRSMaintenanceReminder != null)
                Program.g_GPRSAuth.Maintenance_Reminder = _chkGPRSMaintenanceReminder.Checked;
            if (_chkGPRSFaultAlarm != null)
                Program.g_GPRSAuth.Fault_Alarm = _chkGPRSFaultAlarm.Checked;
            if (_chkGPRSDiagnostic != null)
                Program.g_GPRSAuth.Diagnostic_Alarm = _chkGPRSDiagnostic.Checked;
            if (_chkGPRSReadyState != null)
                Program.g_GPRSAuth.Ready_State_Alarm = _chkGPRSReadyState.Checked;
            if (_chkGPRSCurrentLocation != null)
                Program.g_GPRSAuth.Current_Location_Report_Enable = _chkGPRSCurrentLocation.Checked;
            if (_chkGPRSIgnitionOn != null)
                Program.g_GPRSAuth.Ignition_On = _chkGPRSIgnitionOn.Checked;
            if (_chkGPRSIgnitionOff != null)
                Program.g_GPRSAuth.Ignition_Off = _chkGPRSIgnitionOff.Checked;
            if (_chkGPRSStarting != null)
                Program.g_GPRSAuth.Starting = _chkGPRSStarting.Checked;
            // The stop box sets Parking, the EVENT_STOP flag.
            if (_chkGPRSStop != null)
                Program.g_GPRSAuth.Parking = _chkGPRSStop.Checked;
        }

        /// <summary>
        /// Same null-checked pattern for Program.g_PhotoAuth over a smaller set of boxes; flags
        /// with no photo box here, such as low battery or heartbeat, are never changed by this
        /// method and keep their last read or set value.
        /// </summary>
        private void doPhotoAuth()
        {
            // Speeding is copied first here, unlike in doGPRSAuth; the order does not matter
            // because each line sets a different flag.
            if (_chkPhotoSpeeding != null)
                Program.g_PhotoAuth.Speeding_Enable = _chkPhotoSpeeding.Checked;
            if (_chkPhotoSOSAlarm != null)
                Program.g_PhotoAuth.SOS_Enable = _chkPhotoSOSAlarm.Checked;
            if (_chkPhotoInput2Active != null)
                Program.g_PhotoAuth.In2_Enable = _chkPhotoInput2Active.Checked;
            if (_chkPhotoInput3Active != null)
                Program.g_PhotoAuth.In3_Enable = _chkPhotoInput3Active.Checked;
            if (_chkPhotoInput4Active != null)
                Program.g_PhotoAuth.In4_Enable = _chkPhotoInput4Active.Checked;
            if (_chkPhotoInput5Active != null)
                Program.g_PhotoAuth.In5_Enable = _chkPhotoInput5Active.Checked;
            if (_chkPhotoInput1Inactive != null)
                Program.g_PhotoAuth.In1_Inac_Enable = _chkPhotoInput1Inactive.Checked;
            if (_chkPhotoInput2Inactive != null)
                Program.g_PhotoAuth.In2_Inac_Enable = _chkPhotoInput2Inactive.Checked;
            if (_chkPhotoInput3Inactive != null)
                Program.g_PhotoAuth.In3_Inac_Enable = _chkPhotoInput3Inactive.Checked;
            if (_chkPhotoInput4Inactive != null)
                Program.g_PhotoAuth.In4_Inac_Enable = _chkPhotoInput4Inactive.Checked;
            if (_chkPhotoInput5Inactive != null)
                Program.g_PhotoAuth.In5_Inac_Enable = _chkPhotoInput5Inactive.Checked;
            if (_chkPhotoExtPowerOn != null)
                Program.g_PhotoAuth.External_Power_On_Enable = _chkPhotoExtPowerOn.Checked;
            if (_chkPhotoEnterGeoFence != null)
                Program.g_PhotoAuth.Enter_Geo_Fence_Enable = _chkPhotoEnterGeoFence.Checked;
            if (_chkPhotoExitGeoFence != null)
                Program.g_PhotoAuth.Exit_Geo_Fence_Enable = _chkPhotoExitGeoFence.Checked;
            if (_chkPhotoGPSAntennaCut != null)
                Program.g_PhotoAuth.GPS_Antenna_Cut_Enable = _chkPhotoGPSAntennaCut.Checked;
            if (_chkPhotoGSMJamming != null)
                Program.g_PhotoAuth.GSM_Jammed_Enable = _chkPhotoGSMJamming.Checked;
            if (_chkPhotoGSMNOJamming != null)
                Program.g_PhotoAuth.GSM_No_Jamming_Enable = _chkPhotoGSMNOJamming.Checked;
            if (_chkPhotoPowerOff != null)
                Program.g_PhotoAuth.Power_Off_Enable = _chkPhotoPowerOff.Checked;
            if (_chkPhotoInstall != null)
                Program.g_PhotoAuth.Install = _chkPhotoInstall.Checked;
            if (_chkPhotoDropOff != null)
                Program.g_PhotoAuth.DropOff = _chkPhotoDropOff.Checked;
            if (_chkPhotoStill != null)
                Program.g_PhotoAuth.Still_Enable = _chkPhotoStill.Checked;
            if (_chkPhotoMove != null)
                Program.g_PhotoAuth.Move_Enable = _chkPhotoMove.Checked;
            if (_chkPhotoTowAlarm != null)
                Program.g_PhotoAuth.Tow_Alarm_Enable = _chkPhotoTowAlarm.Checked;
            if (_chkPhotoRFID != null)
                Program.g_PhotoAuth.RFID_Enable = _chkPhotoRFID.Checked;
            if (_chkPhotoHighTemperature != null)
                Program.g_PhotoAuth.HighTemperature = _chkPhotoHighTemperature.Checked;
            if (_chkPhotoLowTemperature != null)
                Program.g_PhotoAuth.LowTemperature = _chkPhotoLowTemperature.Checked;
            if (_chkPhotoHighFuel != null)
                Program.g_PhotoAuth.HighFuel = _chkPhotoHighFuel.Checked;
            if (_chkPhotoLowFuel != null)
                Program.g_PhotoAuth.LowFuel = _chkPhotoLowFuel.Checked;
            if (_chkPhotoOilSteal != null)
                Program.g_PhotoAuth.OilSteal = _chkPhotoOilSteal.Checked;
            if (_chkPhotoArm != null)
                Program.g_PhotoAuth.Arm = _chkPhotoArm.Checked;
            if (_chkPhotoDisarm != null)
                Program.g_PhotoAuth.Disarm = _chkPhotoDisarm.Checked;
        }
    }
}
