/*
 * Builds the event-authorization grid in tabpanAuth: a header row of labels, then one row per
 * device event. Each row has SMS boxes for five numbers and, where the event supports them, call,
 * GPRS, photo and buzzer boxes. addEventRows runs once, fixes the grid mode, and calls addEventRow
 * for each event. addEventRow hands control creation to addEventToPanel, then copies the new GPRS,
 * photo and buzzer boxes into the form's named fields. In EEPROM2 mode each row is also recorded
 * as a ClsEventRow in _eep2Rows, keyed by its offset-derived event ID, and the mode flag must be
 * set before the header and rows are made because both read it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GPSLog.SerialPort;

namespace GPSLog
{
    public partial class FrmCommon : Form
    {
        /// <summary>
        /// EEPROM2表格的一行: 事件ID和它的控件, 读写事件配置时用
        /// </summary>
        internal class ClsEventRow
        {
            /// <summary>
            /// The EnumOffset value passed to addEventRow, cast to ushort; it is the same number
            /// handed to addEventToPanel for this row, so it identifies the row when event settings
            /// are matched up later.
            /// </summary>
            public ushort EventId;
            /// <summary>
            /// Taken from whatever addEventToPanel hands back through its ref argument; rows are
            /// only recorded in EEPROM2 mode, where the SMS header is always requested with
            /// isShowSMSHeader set.
            /// </summary>
            public TextBox txtSMSHeader;
            /// <summary>
            /// The array object addEventRow held for the event's SMS boxes after addEventToPanel
            /// returned, one slot per number column in the header.
            /// </summary>
            public CheckBox[] chkSMS;
            /// <summary>
            /// Taken straight from addEventToPanel's output whether or not the row's box string has
            /// G, while the event's named _chkGPRS field is only assigned when G is present.
            /// </summary>
            public CheckBox chkGPRS;
            /// <summary>
            /// Taken from addEventToPanel's output whether or not the row has P; the named
            /// _chkPhoto field is only set when P is present.
            /// </summary>
            public CheckBox chkPhoto;
            /// <summary>
            /// Taken from addEventToPanel's output whether or not the row has B; the named
            /// _chkBuzzer field is only set when B is present.
            /// </summary>
            public CheckBox chkBuzzer;
            /// <summary>
            /// For events whose box string has C this is the array the caller passed for calls; for
            /// the others it is a fresh five-slot array made in addEventRow, tied to no form field.
            /// </summary>
            public CheckBox[] chkCall;
        }

        /// <summary>
        /// One entry per event row, appended in the order addEventRows calls addEventRow. Filled
        /// only in EEPROM2 mode, so it stays empty for the plain grid. It is not cleared anywhere
        /// here; the once-only guard in addEventRows keeps rows from being appended a second time.
        /// </summary>
        internal readonly List<ClsEventRow> _eep2Rows = new List<ClsEventRow>();
        /// <summary>
        /// Set once by addEventRows before the header or any row exists. addHeaderRow chooses its
        /// column layout from it and addEventRow chooses which addEventToPanel overload to call and
        /// whether to record a ClsEventRow.
        /// </summary>
        internal bool _isEEP2Grid;
        /// <summary>
        /// Set at the start of addEventRows, before the header is added, so any later call returns
        /// at once, even if an earlier build stopped partway through.
        /// </summary>
        internal bool _isGridBuilt;

        // 每个事件: 短信数组(每个号码一个框)、电话数组, 以及GPRS、拍照、蜂鸣器框
        internal CheckBox[] _chkSOSAlarm = new CheckBox[5], _chkSOSAlarmCall = new CheckBox[5];
        internal CheckBox[] _chkInput2Active = new CheckBox[5], _chkInput2ActiveCall = new CheckBox[5];
        internal CheckBox[] _chkInput3Active = new CheckBox[5], _chkInput3ActiveCall = new CheckBox[5];
        internal CheckBox[] _chkInput4Active = new CheckBox[5], _chkInput4ActiveCall = new CheckBox[5];
        internal CheckBox[] _chkInput5Active = new CheckBox[5], _chkInput5ActiveCall = new CheckBox[5];
        internal CheckBox[] _chkInput1Inactive = new CheckBox[5], _chkInput1InactiveCall = new CheckBox[5];
        internal CheckBox[] _chkInput2Inactive = new CheckBox[5], _chkInput2InactiveCall = new CheckBox[5];
        internal CheckBox[] _chkInput3Inactive = new CheckBox[5], _chkInput3InactiveCall = new CheckBox[5];
        internal CheckBox[] _chkInput4Inactive = new CheckBox[5], _chkInput4InactiveCall = new CheckBox[5];
        internal CheckBox[] _chkInput5Inactive = new CheckBox[5], _chkInput5InactiveCall = new CheckBox[5];
        internal CheckBox[] _chkLowBattery = new CheckBox[5], _chkLowBatteryCall = new CheckBox[5];
        internal CheckBox[] _chkLowExtPower = new CheckBox[5], _chkLowExtPowerCall = new CheckBox[5];
        internal CheckBox[] _chkSpeeding = new CheckBox[5], _chkSpeedingCall = new CheckBox[5];
        internal CheckBox[] _chkEnterGeoFence = new CheckBox[5], _chkEnterGeoFenceCall = new CheckBox[5];
        internal CheckBox[] _chkExitGeoFence = new CheckBox[5], _chkExitGeoFenceCall = new CheckBox[5];
        internal CheckBox[] _chkExtPowerOn = new CheckBox[5], _chkExtPowerOnCall = new CheckBox[5];
        internal CheckBox[] _chkExtPowerOff = new CheckBox[5], _chkExtPowerOffCall = new CheckBox[5];
        internal CheckBox[] _chkEnterGPSBlind = new CheckBox[5], _chkEnterGPSBlindCall = new CheckBox[5];
        internal CheckBox[] _chkExitGPSBlind = new CheckBox[5], _chkExitGPSBlindCall = new CheckBox[5];
        internal CheckBox[] _chkEnterSleep = new CheckBox[5], _chkEnterSleepCall = new CheckBox[5];
        internal CheckBox[] _chkExitSleep = new CheckBox[5], _chkExitSleepCall = new CheckBox[5];
        internal CheckBox[] _chkGPSAntennaCut = new CheckBox[5], _chkGPSAntennaCutCall = new CheckBox[5];
        internal CheckBox[] _chkReboot = new CheckBox[5], _chkRebootCall = new CheckBox[5];
        /// <summary>
        /// Heartbeat and heading change have no call array; their rows pass null for it and leave C
        /// out of the box string, so addEventRow never hands that null to addEventToPanel.
        /// </summary>
        internal CheckBox[] _chkHeartbeat = new CheckBox[5];
        internal CheckBox[] _chkHeadingChange = new CheckBox[5];
        internal CheckBox[] _chkDistance = new CheckBox[5], _chkDistanceCall = new CheckBox[5];
        internal CheckBox[] _chkCurrentLocation = new CheckBox[5], _chkCurrentLocationCall = new CheckBox[5];
        internal CheckBox[] _chkTimeInterval = new CheckBox[5], _chkTimeIntervalCall = new CheckBox[5];
        internal CheckBox[] _chkTowAlarm = new CheckBox[5], _chkTowAlarmCall = new CheckBox[5];
        internal CheckBox[] _chkRFID = new CheckBox[5], _chkRFIDCall = new CheckBox[5];
        internal CheckBox[] _chkPowerOff = new CheckBox[5], _chkPowerOffCall = new CheckBox[5];
        internal CheckBox[] _chkStill = new CheckBox[5], _chkStillCall = new CheckBox[5];
        internal CheckBox[] _chkMove = new CheckBox[5], _chkMoveCall = new CheckBox[5];
        internal CheckBox[] _chkGSMJamming = new CheckBox[5], _chkGSMJammingCall = new CheckBox[5];
        internal CheckBox[] _chkGSMNOJamming = new CheckBox[5], _chkGSMNOJammingCall = new CheckBox[5];
        internal CheckBox[] _chkTotalDrive10H = new CheckBox[5], _chkTotalDrive10HCall = new CheckBox[5];
        internal CheckBox[] _chkSpeeding30S = new CheckBox[5], _chkSpeeding30SCall = new CheckBox[5];
        internal CheckBox[] _chkHighTemperature = new CheckBox[5], _chkHighTemperatureCall = new CheckBox[5];
        internal CheckBox[] _chkLowTemperature = new CheckBox[5], _chkLowTemperatureCall = new CheckBox[5];
        internal CheckBox[] _chkHighFuel = new CheckBox[5], _chkHighFuelCall = new CheckBox[5];
        internal CheckBox[] _chkLowFuel = new CheckBox[5], _chkLowFuelCall = new CheckBox[5];
        internal CheckBox[] _chkOilSteal = new CheckBox[5], _chkOilStealCall = new CheckBox[5];
        internal CheckBox[] _chkArm = new CheckBox[5], _chkArmCall = new CheckBox[5];
        internal CheckBox[] _chkDisarm = new CheckBox[5], _chkDisarmCall = new CheckBox[5];
        internal CheckBox[] _chkSteal = new CheckBox[5], _chkStealCall = new CheckBox[5];
        internal CheckBox[] _chkInstall = new CheckBox[5], _chkInstallCall = new CheckBox[5];
        internal CheckBox[] _chkDropOff = new CheckBox[5], _chkDropOffCall = new CheckBox[5];
        internal CheckBox[] _chkCallWhenSOS = new CheckBox[5], _chkCallWhenSOSCall = new CheckBox[5];
        internal CheckBox[] _chkPressInput2ToCall = new CheckBox[5], _chkPressInput2ToCallCall = new CheckBox[5];
        internal CheckBox[] _chkPressInput3ToCall = new CheckBox[5], _chkPressInput3ToCallCall = new CheckBox[5];
        internal CheckBox[] _chkPressInput4ToCall = new CheckBox[5], _chkPressInput4ToCallCall = new CheckBox[5];
        internal CheckBox[] _chkPressInput5ToCall = new CheckBox[5], _chkPressInput5ToCallCall = new CheckBox[5];
        internal CheckBox[] _chkRejectIncomingCall = new CheckBox[5], _chkRejectIncomingCallCall = new CheckBox[5];
        internal CheckBox[] _chkAutoAnswerCall = new CheckBox[5], _chkAutoAnswerCallCall = new CheckBox[5];
        internal CheckBox[] _chkCallForLocation = new CheckBox[5], _chkCallForLocationCall = new CheckBox[5];
        internal CheckBox[] _chkAutoListen_In = new CheckBox[5], _chkAutoListen_InCall = new CheckBox[5];
        internal CheckBox[] _chkSlowDownAcc = new CheckBox[5], _chkSlowDownAccCall = new CheckBox[5];
        internal CheckBox[] _chkHardAcc = new CheckBox[5], _chkHardAccCall = new CheckBox[5];
        internal CheckBox[] _chkEngineOverRPM = new CheckBox[5], _chkEngineOverRPMCall = new CheckBox[5];
        internal CheckBox[] _chkEngineOverRPMBack = new CheckBox[5], _chkEngineOverRPMBackCall = new CheckBox[5];
        internal CheckBox[] _chkParkingNotTurnOff = new CheckBox[5], _chkParkingNotTurnOffCall = new CheckBox[5];
        internal CheckBox[] _chkParkingNotTurnOffBack = new CheckBox[5], _chkParkingNotTurnOffBackCall = new CheckBox[5];
        internal CheckBox[] _chkFatigueDriving = new CheckBox[5], _chkFatigueDrivingCall = new CheckBox[5];
        internal CheckBox[] _chkFatigueDrivingBack = new CheckBox[5], _chkFatigueDrivingBackCall = new CheckBox[5];
        internal CheckBox[] _chkCoolantTemperature = new CheckBox[5], _chkCoolantTemperatureCall = new CheckBox[5];
        internal CheckBox[] _chkSpeedingBack = new CheckBox[5], _chkSpeedingBackCall = new CheckBox[5];
        internal CheckBox[] _chkMaintenanceReminder = new CheckBox[5], _chkMaintenanceReminderCall = new CheckBox[5];
        internal CheckBox[] _chkFaultAlarm = new CheckBox[5], _chkFaultAlarmCall = new CheckBox[5];
        internal CheckBox[] _chkReadyState = new CheckBox[5], _chkReadyStateCall = new CheckBox[5];
        internal CheckBox[] _chkDiagnostic = new CheckBox[5], _chkDiagnosticCall = new CheckBox[5];
        internal CheckBox[] _chkIgnitionOn = new CheckBox[5], _chkIgnitionOnCall = new CheckBox[5];
        internal CheckBox[] _chkIgnitionOff = new CheckBox[5], _chkIgnitionOffCall = new CheckBox[5];
        internal CheckBox[] _chkStarting = new CheckBox[5], _chkStartingCall = new CheckBox[5];
        internal CheckBox[] _chkStop = new CheckBox[5], _chkStopCall = new CheckBox[5];
        /// <summary>
        /// Each of these is assigned by addEventRow only when its row's box string contains G, and
        /// stays null until addEventRows has run.
        /// </summary>
        internal CheckBox _chkGPRSSOSAlarm, _chkGPRSInput2Active, _chkGPRSInput3Active, _chkGPRSInput4Active,
            _chkGPRSInput5Active, _chkGPRSInput1Inactive, _chkGPRSInput2Inactive, _chkGPRSInput3Inactive,
            _chkGPRSInput4Inactive, _chkGPRSInput5Inactive, _chkGPRSLowBattery, _chkGPRSLowExtPower,
            _chkGPRSSpeeding, _chkGPRSEnterGeoFence, _chkGPRSExitGeoFence, _chkGPRSExtPowerOn,
            _chkGPRSExtPowerOff, _chkGPRSEnterGPSBlind, _chkGPRSExitGPSBlind, _chkGPRSEnterSleep,
            _chkGPRSExitSleep, _chkGPRSGPSAntennaCut, _chkGPRSReboot, _chkGPRSHeartbeat,
            _chkGPRSHeadingChange, _chkGPRSDistance, _chkGPRSCurrentLocation, _chkGPRSTowAlarm, _chkGPRSRFID,
            _chkGPRSPowerOff, _chkGPRSStill, _chkGPRSMove, _chkGPRSGSMJamming, _chkGPRSGSMNOJamming,
            _chkGPRSTotalDrive10H, _chkGPRSSpeeding30S, _chkGPRSHighTemperature, _chkGPRSLowTemperature,
            _chkGPRSHighFuel, _chkGPRSLowFuel, _chkGPRSOilSteal, _chkGPRSArm, _chkGPRSDisarm, _chkGPRSSteal,
            _chkGPRSInstall, _chkGPRSDropOff, _chkGPRSSlowDownAcc, _chkGPRSHardAcc, _chkGPRSEngineOverRPM,
            _chkGPRSEngineOverRPMBack, _chkGPRSParkingNotTurnOff, _chkGPRSParkingNotTurnOffBack,
            _chkGPRSFatigueDriving, _chkGPRSFatigueDrivingBack, _chkGPRSCoolantTemperature,
            _chkGPRSSpeedingBack, _chkGPRSMaintenanceReminder, _chkGPRSFaultAlarm, _chkGPRSReadyState,
            _chkGPRSDiagnostic, _chkGPRSIgnitionOn, _chkGPRSIgnitionOff, _chkGPRSStarting, _chkGPRSStop;
        /// <summary>
        /// Each of these is assigned by addEventRow only when its row's box string contains P;
        /// events without a photo channel pass _chkNoBox instead of having a field here.
        /// </summary>
        internal CheckBox _chkPhotoSOSAlarm, _chkPhotoInput2Active, _chkPhotoInput3Active,
            _chkPhotoInput4Active, _chkPhotoInput5Active, _chkPhotoInput1Inactive, _chkPhotoInput2Inactive,
            _chkPhotoInput3Inactive, _chkPhotoInput4Inactive, _chkPhotoInput5Inactive, _chkPhotoSpeeding,
            _chkPhotoEnterGeoFence, _chkPhotoExitGeoFence, _chkPhotoExtPowerOn, _chkPhotoGPSAntennaCut,
            _chkPhotoTowAlarm, _chkPhotoRFID, _chkPhotoPowerOff, _chkPhotoStill, _chkPhotoMove,
            _chkPhotoGSMJamming, _chkPhotoGSMNOJamming, _chkPhotoHighTemperature, _chkPhotoLowTemperature,
            _chkPhotoHighFuel, _chkPhotoLowFuel, _chkPhotoOilSteal, _chkPhotoArm, _chkPhotoDisarm,
            _chkPhotoInstall, _chkPhotoDropOff;
        /// <summary>
        /// Each of these is assigned by addEventRow only when its row's box string contains B;
        /// events without a buzzer pass _chkNoBox in that slot.
        /// </summary>
        internal CheckBox _chkBuzzerSOSAlarm, _chkBuzzerInput1Inactive, _chkBuzzerLowBattery,
            _chkBuzzerLowExtPower, _chkBuzzerSpeeding, _chkBuzzerEnterGeoFence, _chkBuzzerExitGeoFence,
            _chkBuzzerExtPowerOn, _chkBuzzerExtPowerOff, _chkBuzzerEnterGPSBlind, _chkBuzzerExitGPSBlind,
            _chkBuzzerEnterSleep, _chkBuzzerExitSleep, _chkBuzzerReboot, _chkBuzzerHeartbeat,
            _chkBuzzerHeadingChange, _chkBuzzerDistance, _chkBuzzerTimeInterval, _chkBuzzerTowAlarm,
            _chkBuzzerRFID, _chkBuzzerPowerOff, _chkBuzzerStill, _chkBuzzerMove, _chkBuzzerGSMJamming,
            _chkBuzzerGSMNOJamming, _chkBuzzerTotalDrive10H, _chkBuzzerSpeeding30S, _chkBuzzerHighTemperature,
            _chkBuzzerLowTemperature, _chkBuzzerHighFuel, _chkBuzzerLowFuel, _chkBuzzerArm, _chkBuzzerDisarm,
            _chkBuzzerSteal, _chkBuzzerInstall, _chkBuzzerDropOff, _chkBuzzerSlowDownAcc, _chkBuzzerHardAcc,
            _chkBuzzerEngineOverRPM, _chkBuzzerEngineOverRPMBack, _chkBuzzerParkingNotTurnOff,
            _chkBuzzerParkingNotTurnOffBack, _chkBuzzerFatigueDriving, _chkBuzzerFatigueDrivingBack,
            _chkBuzzerCoolantTemperature, _chkBuzzerSpeedingBack, _chkBuzzerMaintenanceReminder,
            _chkBuzzerFaultAlarm, _chkBuzzerReadyState, _chkBuzzerDiagnostic, _chkBuzzerIgnitionOn,
            _chkBuzzerIgnitionOff, _chkBuzzerStarting, _chkBuzzerStop;
        /// <summary>
        /// 行里没有的GPRS、拍照、蜂鸣器框的占位
        /// </summary>
        private CheckBox _chkNoBox;

        /// <summary>
        /// 建立事件表格(只建一次): EEPROM版本2以上用EEPROM2表格, 否则用普通表格
        /// </summary>
        internal void addEventRows(bool isEEP2Grid)
        {
            if (_isGridBuilt)
                return;
            _isGridBuilt = true;
            _isEEP2Grid = isEEP2Grid;
            // The write-configuration button is shown only for the EEPROM2 grid, the only mode in
            // which _eep2Rows is filled.
            btnWriteEventCFG.Visible = isEEP2Grid;
            // Layout is suspended for the whole build and resumed after the last row, so the panel
            // lays out once after all labels and boxes are added instead of after each control.
            tabpanAuth.SuspendLayout();
            // The header must come after _isEEP2Grid is set just above, because addHeaderRow reads
            // it to choose titles and channel columns; its labels go in row 0.
            addHeaderRow();
            // Each call gives the event's offset, its label, the letters of the boxes it has, its
            // SMS and call arrays, and the fields to receive its channel boxes; a slot for a
            // missing letter gets _chkNoBox. The call order here is the order of _eep2Rows. SOS
            // uses SCGPB, so all three of its named channel fields are assigned.
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN1_H, "SOS求救", "SCGPB", _chkSOSAlarm, _chkSOSAlarmCall, ref _chkGPRSSOSAlarm, ref _chkPhotoSOSAlarm, ref _chkBuzzerSOSAlarm);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN2_H, "输入2有效", "SCGP", _chkInput2Active, _chkInput2ActiveCall, ref _chkGPRSInput2Active, ref _chkPhotoInput2Active, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN3_H, "输入3有效", "SCGP", _chkInput3Active, _chkInput3ActiveCall, ref _chkGPRSInput3Active, ref _chkPhotoInput3Active, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN4_H, "输入4有效", "SCGP", _chkInput4Active, _chkInput4ActiveCall, ref _chkGPRSInput4Active, ref _chkPhotoInput4Active, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN5_H, "输入5有效", "SCGP", _chkInput5Active, _chkInput5ActiveCall, ref _chkGPRSInput5Active, ref _chkPhotoInput5Active, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN1_L, "输入1无效", "SCGPB", _chkInput1Inactive, _chkInput1InactiveCall, ref _chkGPRSInput1Inactive, ref _chkPhotoInput1Inactive, ref _chkBuzzerInput1Inactive);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN2_L, "输入2无效", "SCGP", _chkInput2Inactive, _chkInput2InactiveCall, ref _chkGPRSInput2Inactive, ref _chkPhotoInput2Inactive, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN3_L, "输入3无效", "SCGP", _chkInput3Inactive, _chkInput3InactiveCall, ref _chkGPRSInput3Inactive, ref _chkPhotoInput3Inactive, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN4_L, "输入4无效", "SCGP", _chkInput4Inactive, _chkInput4InactiveCall, ref _chkGPRSInput4Inactive, ref _chkPhotoInput4Inactive, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN5_L, "输入5无效", "SCGP", _chkInput5Inactive, _chkInput5InactiveCall, ref _chkGPRSInput5Inactive, ref _chkPhotoInput5Inactive, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_LOW_BATT, "终端电池低电", "SCGB", _chkLowBattery, _chkLowBatteryCall, ref _chkGPRSLowBattery, ref _chkNoBox, ref _chkBuzzerLowBattery);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_LOW_EXT_POWER, "外部电源低电", "SCGB", _chkLowExtPower, _chkLowExtPowerCall, ref _chkGPRSLowExtPower, ref _chkNoBox, ref _chkBuzzerLowExtPower);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_OVER_SPEED, "超速", "SCGPB", _chkSpeeding, _chkSpeedingCall, ref _chkGPRSSpeeding, ref _chkPhotoSpeeding, ref _chkBuzzerSpeeding);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_ENTER_GEO, "进入电子围栏", "SCGPB", _chkEnterGeoFence, _chkEnterGeoFenceCall, ref _chkGPRSEnterGeoFence, ref _chkPhotoEnterGeoFence, ref _chkBuzzerEnterGeoFence);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_EXIT_GEO, "离开电子围栏", "SCGPB", _chkExitGeoFence, _chkExitGeoFenceCall, ref _chkGPRSExitGeoFence, ref _chkPhotoExitGeoFence, ref _chkBuzzerExitGeoFence);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_POWER_ON_EXT, "外部电源接通", "SCGPB", _chkExtPowerOn, _chkExtPowerOnCall, ref _chkGPRSExtPowerOn, ref _chkPhotoExtPowerOn, ref _chkBuzzerExtPowerOn);
            // "SCGB" has no P, so the photo slot is _chkNoBox: addEventRow assigns
            // _chkGPRSExtPowerOff and _chkBuzzerExtPowerOff, leaves _chkNoBox as it was, and in
            // EEPROM2 mode requests the photo box with isShowPhoto false and isDisablePhoto true.
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_POWER_OFF_EXT, "外部电源断开", "SCGB", _chkExtPowerOff, _chkExtPowerOffCall, ref _chkGPRSExtPowerOff, ref _chkNoBox, ref _chkBuzzerExtPowerOff);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_GPS_NO_FIX, "丢失GPS信号", "SCGB", _chkEnterGPSBlind, _chkEnterGPSBlindCall, ref _chkGPRSEnterGPSBlind, ref _chkNoBox, ref _chkBuzzerEnterGPSBlind);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_GPS_FIX, "收到GPS信号", "SCGB", _chkExitGPSBlind, _chkExitGPSBlindCall, ref _chkGPRSExitGPSBlind, ref _chkNoBox, ref _chkBuzzerExitGPSBlind);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_ENTER_SLEEP, "进入休眠模式", "SCGB", _chkEnterSleep, _chkEnterSleepCall, ref _chkGPRSEnterSleep, ref _chkNoBox, ref _chkBuzzerEnterSleep);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_EXIT_SLEEP, "退出休眠模式", "SCGB", _chkExitSleep, _chkExitSleepCall, ref _chkGPRSExitSleep, ref _chkNoBox, ref _chkBuzzerExitSleep);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_ANTENNA_CUT, "GPS天线剪断", "SCGP", _chkGPSAntennaCut, _chkGPSAntennaCutCall, ref _chkGPRSGPSAntennaCut, ref _chkPhotoGPSAntennaCut, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_REBOOT, "终端开机", "SCGB", _chkReboot, _chkRebootCall, ref _chkGPRSReboot, ref _chkNoBox, ref _chkBuzzerReboot);
            // "SGB" has no C, so the null call array is not read; in EEPROM2 mode addEventRow
            // passes a fresh five-slot array in its place, and the plain grid passes no call array
            // at all.
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_HEARTBEAT_REPORT, "心跳", "SGB", _chkHeartbeat, null, ref _chkGPRSHeartbeat, ref _chkNoBox, ref _chkBuzzerHeartbeat);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_HEADING_CHANGE, "拐弯", "SGB", _chkHeadingChange, null, ref _chkGPRSHeadingChange, ref _chkNoBox, ref _chkBuzzerHeadingChange);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_DISTANCE_TRACK, "定距追踪", "SCGB", _chkDistance, _chkDistanceCall, ref _chkGPRSDistance, ref _chkNoBox, ref _chkBuzzerDistance);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_CURRENT_LOCATION, "当前位置", "SCG", _chkCurrentLocation, _chkCurrentLocationCall, ref _chkGPRSCurrentLocation, ref _chkNoBox, ref _chkNoBox);
            // "SCB" has no G and no P, so both of those slots are _chkNoBox and only
            // _chkBuzzerTimeInterval receives a box.
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_TIME_TRACK, "定时追踪", "SCB", _chkTimeInterval, _chkTimeIntervalCall, ref _chkNoBox, ref _chkNoBox, ref _chkBuzzerTimeInterval);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_TOW_CAR, "拖车", "SCGPB", _chkTowAlarm, _chkTowAlarmCall, ref _chkGPRSTowAlarm, ref _chkPhotoTowAlarm, ref _chkBuzzerTowAlarm);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_RFID, "RFID刷卡", "SCGPB", _chkRFID, _chkRFIDCall, ref _chkGPRSRFID, ref _chkPhotoRFID, ref _chkBuzzerRFID);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_POWER_OFF, "关机", "SCGPB", _chkPowerOff, _chkPowerOffCall, ref _chkGPRSPowerOff, ref _chkPhotoPowerOff, ref _chkBuzzerPowerOff);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_STILL, "静止", "SCGPB", _chkStill, _chkStillCall, ref _chkGPRSStill, ref _chkPhotoStill, ref _chkBuzzerStill);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_MOVE, "移动", "SCGPB", _chkMove, _chkMoveCall, ref _chkGPRSMove, ref _chkPhotoMove, ref _chkBuzzerMove);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_GSM_JAMMED, "GSM信号干扰", "SCGPB", _chkGSMJamming, _chkGSMJammingCall, ref _chkGPRSGSMJamming, ref _chkPhotoGSMJamming, ref _chkBuzzerGSMJamming);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_GSM_NO_JAMMING, "GSM信号干扰结束", "SCGPB", _chkGSMNOJamming, _chkGSMNOJammingCall, ref _chkGPRSGSMNOJamming, ref _chkPhotoGSMNOJamming, ref _chkBuzzerGSMNOJamming);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_TOTAL_DRIVING_10H, "累计驾驶10小时", "SCGB", _chkTotalDrive10H, _chkTotalDrive10HCall, ref _chkGPRSTotalDrive10H, ref _chkNoBox, ref _chkBuzzerTotalDrive10H);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_SPEEDING_30S, "超速30秒", "SCGB", _chkSpeeding30S, _chkSpeeding30SCall, ref _chkGPRSSpeeding30S, ref _chkNoBox, ref _chkBuzzerSpeeding30S);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_HIGH_TEMPERATURE, "高温", "SCGPB", _chkHighTemperature, _chkHighTemperatureCall, ref _chkGPRSHighTemperature, ref _chkPhotoHighTemperature, ref _chkBuzzerHighTemperature);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_LOW_TEMPERATURE, "低温", "SCGPB", _chkLowTemperature, _chkLowTemperatureCall, ref _chkGPRSLowTemperature, ref _chkPhotoLowTemperature, ref _chkBuzzerLowTemperature);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_HIGH_FUEL, "油量达到", "SCGPB", _chkHighFuel, _chkHighFuelCall, ref _chkGPRSHighFuel, ref _chkPhotoHighFuel, ref _chkBuzzerHighFuel);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_LOW_FUEL, "油量偏低", "SCGPB", _chkLowFuel, _chkLowFuelCall, ref _chkGPRSLowFuel, ref _chkPhotoLowFuel, ref _chkBuzzerLowFuel);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_STEALING_FUEL, "偷油", "SCGP", _chkOilSteal, _chkOilStealCall, ref _chkGPRSOilSteal, ref _chkPhotoOilSteal, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_ARMED, "设防", "SCGPB", _chkArm, _chkArmCall, ref _chkGPRSArm, ref _chkPhotoArm, ref _chkBuzzerArm);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_DISARM, "撤防", "SCGPB", _chkDisarm, _chkDisarmCall, ref _chkGPRSDisarm, ref _chkPhotoDisarm, ref _chkBuzzerDisarm);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_CAR_THEFT_SNATCHING, "强制报警", "SCGB", _chkSteal, _chkStealCall, ref _chkGPRSSteal, ref _chkNoBox, ref _chkBuzzerSteal);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_INSTALL, "拆装", "SCGPB", _chkInstall, _chkInstallCall, ref _chkGPRSInstall, ref _chkPhotoInstall, ref _chkBuzzerInstall);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_DROP_OFF, "GPS截断", "SCGPB", _chkDropOff, _chkDropOffCall, ref _chkGPRSDropOff, ref _chkPhotoDropOff, ref _chkBuzzerDropOff);
            // The call-handling events use "SC": only SMS and call boxes, with all three channel
            // slots set to _chkNoBox, which addEventRow leaves unassigned because none of G, P or
            // B is present.
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN1_CALL, "求救打电话", "SC", _chkCallWhenSOS, _chkCallWhenSOSCall, ref _chkNoBox, ref _chkNoBox, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN2_CALL, "按输入2打电话", "SC", _chkPressInput2ToCall, _chkPressInput2ToCallCall, ref _chkNoBox, ref _chkNoBox, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN3_CALL, "按输入3打电话", "SC", _chkPressInput3ToCall, _chkPressInput3ToCallCall, ref _chkNoBox, ref _chkNoBox, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN4_CALL, "按输入4打电话", "SC", _chkPressInput4ToCall, _chkPressInput4ToCallCall, ref _chkNoBox, ref _chkNoBox, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IN5_CALL, "按输入5打电话", "SC", _chkPressInput5ToCall, _chkPressInput5ToCallCall, ref _chkNoBox, ref _chkNoBox, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_REFUSE_ANSWER_RING, "拒绝接听来电", "SC", _chkRejectIncomingCall, _chkRejectIncomingCallCall, ref _chkNoBox, ref _chkNoBox, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_AUTO_ANSWER_RING, "自动接听来电", "SC", _chkAutoAnswerCall, _chkAutoAnswerCallCall, ref _chkNoBox, ref _chkNoBox, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_RING_REP_SMS, "来电后回复位置", "SC", _chkCallForLocation, _chkCallForLocationCall, ref _chkNoBox, ref _chkNoBox, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_MONITOR_RING, "来电自动监听", "SC", _chkAutoListen_In, _chkAutoListen_InCall, ref _chkNoBox, ref _chkNoBox, ref _chkNoBox);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_SPEED_DOWN, "急减速", "SCGB", _chkSlowDownAcc, _chkSlowDownAccCall, ref _chkGPRSSlowDownAcc, ref _chkNoBox, ref _chkBuzzerSlowDownAcc);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_SPEED_UP, "急加速", "SCGB", _chkHardAcc, _chkHardAccCall, ref _chkGPRSHardAcc, ref _chkNoBox, ref _chkBuzzerHardAcc);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_ENGINE_RPM_OVER, "发动机超转", "SCGB", _chkEngineOverRPM, _chkEngineOverRPMCall, ref _chkGPRSEngineOverRPM, ref _chkNoBox, ref _chkBuzzerEngineOverRPM);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_EXIT_ENGINE_RPM_OVER, "发动机超转结束", "SCGB", _chkEngineOverRPMBack, _chkEngineOverRPMBackCall, ref _chkGPRSEngineOverRPMBack, ref _chkNoBox, ref _chkBuzzerEngineOverRPMBack);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_STOP_IGNIT_NOT_OFF, "停车不熄火", "SCGB", _chkParkingNotTurnOff, _chkParkingNotTurnOffCall, ref _chkGPRSParkingNotTurnOff, ref _chkNoBox, ref _chkBuzzerParkingNotTurnOff);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_EXIT_STOP_IGNIT_NOT_OFF, "停车不熄火结束", "SCGB", _chkParkingNotTurnOffBack, _chkParkingNotTurnOffBackCall, ref _chkGPRSParkingNotTurnOffBack, ref _chkNoBox, ref _chkBuzzerParkingNotTurnOffBack);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_TIED_DRIVING, "疲劳驾驶", "SCGB", _chkFatigueDriving, _chkFatigueDrivingCall, ref _chkGPRSFatigueDriving, ref _chkNoBox, ref _chkBuzzerFatigueDriving);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_EXIT_TIED_DRIVING, "疲劳驾驶结束", "SCGB", _chkFatigueDrivingBack, _chkFatigueDrivingBackCall, ref _chkGPRSFatigueDrivingBack, ref _chkNoBox, ref _chkBuzzerFatigueDrivingBack);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_ENGINE_TEMP_OVER, "水温过高", "SCGB", _chkCoolantTemperature, _chkCoolantTemperatureCall, ref _chkGPRSCoolantTemperature, ref _chkNoBox, ref _chkBuzzerCoolantTemperature);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_EXIT_OVER_SPEED, "超速结束", "SCGB", _chkSpeedingBack, _chkSpeedingBackCall, ref _chkGPRSSpeedingBack, ref _chkNoBox, ref _chkBuzzerSpeedingBack);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_MAINTAIN, "保养提醒", "SCGB", _chkMaintenanceReminder, _chkMaintenanceReminderCall, ref _chkGPRSMaintenanceReminder, ref _chkNoBox, ref _chkBuzzerMaintenanceReminder);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_FAULT_CODE, "故障码报警", "SCGB", _chkFaultAlarm, _chkFaultAlarmCall, ref _chkGPRSFaultAlarm, ref _chkNoBox, ref _chkBuzzerFaultAlarm);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_STATUS_Error, "系统状态异常", "SCGB", _chkReadyState, _chkReadyStateCall, ref _chkGPRSReadyState, ref _chkNoBox, ref _chkBuzzerReadyState);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_HEALTH_CHECK, "安全检测故障", "SCGB", _chkDiagnostic, _chkDiagnosticCall, ref _chkGPRSDiagnostic, ref _chkNoBox, ref _chkBuzzerDiagnostic);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IGNITION_ON, "ACC开启", "SCGB", _chkIgnitionOn, _chkIgnitionOnCall, ref _chkGPRSIgnitionOn, ref _chkNoBox, ref _chkBuzzerIgnitionOn);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_IGNITION_OFF, "ACC关闭", "SCGB", _chkIgnitionOff, _chkIgnitionOffCall, ref _chkGPRSIgnitionOff, ref _chkNoBox, ref _chkBuzzerIgnitionOff);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_START, "车辆启动", "SCGB", _chkStarting, _chkStartingCall, ref _chkGPRSStarting, ref _chkNoBox, ref _chkBuzzerStarting);
            addEventRow(EnumOffset.EEP2_SYSTEM_EVENT_STOP, "车辆熄火", "SCGB", _chkStop, _chkStopCall, ref _chkGPRSStop, ref _chkNoBox, ref _chkBuzzerStop);
            // Pairs with the SuspendLayout above; the panel lays out all header labels and event
            // rows in one pass here.
            tabpanAuth.ResumeLayout();
        }

        /// <summary>
        /// Fills row 0 with column titles. Column 0 names the event, and in EEPROM2 mode its one
        /// label also carries the SMS header title, spaced apart with blanks. Columns 1 to 5 are
        /// the five numbers, and the three channel titles follow.
        /// </summary>
        private void addHeaderRow()
        {
            // In the EEPROM2 grid the GPRS, photo and buzzer titles land in columns 6, 7 and 8; in
            // the plain grid they land in 7, 8 and 9.
            int firstChannelColumn = _isEEP2Grid ? 6 : 7;
            addHeaderLabel(_isEEP2Grid ? "事件                              短信头" : "事件", 0);
            for (int i = 1; i <= 5; i++)
                addHeaderLabel("号码" + i + (_isEEP2Grid ? "  短信  电话" : "  短信"), i);
            addHeaderLabel("GPRS", firstChannelColumn);
            addHeaderLabel("拍照", firstChannelColumn + 1);
            addHeaderLabel("蜂鸣器", firstChannelColumn + 2);
        }

        /// <summary>
        /// Adds one title label that fills its cell and centers its text, at the given column of
        /// row 0 of tabpanAuth.
        /// </summary>
        private void addHeaderLabel(string text, int column)
        {
            Label label = new Label();
            label.Text = text;
            label.Dock = DockStyle.Fill;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // The three-argument Add puts the label in the fixed cell (column, row 0) rather than
            // the next free one.
            tabpanAuth.Controls.Add(label, column, 0);
        }

        /// <summary>
        /// 加一行事件。boxes是该行有的框: S短信 C电话 G GPRS P拍照 B蜂鸣器。
        /// EEPROM2表格里该行没有的电话、GPRS、拍照、蜂鸣器框显示为锁定。
        /// </summary>
        private void addEventRow(EnumOffset eventId, string eventStr, string boxes, CheckBox[] chkSMS, CheckBox[] chkCall,
            ref CheckBox chkGPRS, ref CheckBox chkPhoto, ref CheckBox chkBuzzer)
        {
            // The letters are found with case-sensitive Contains, so they must be uppercase. S is
            // not tested, because SMS boxes are requested for every row in both modes. For "SGB"
            // this gives hasCall false, hasGPRS true, hasPhoto false and hasBuzzer true.
            bool hasCall = boxes.Contains("C"), hasGPRS = boxes.Contains("G"), hasPhoto = boxes.Contains("P"), hasBuzzer = boxes.Contains("B");
            // Locals that addEventToPanel fills through its ref arguments; they start null, so a
            // box the chosen overload does not create stays null.
            TextBox txtSMSHeader = null;
            CheckBox gprs = null, photo = null, buzzer = null;
            if (_isEEP2Grid)
            {
                // A missing box gets its show flag false and its disable flag true, and a present
                // one the reverse; the SMS header and SMS boxes are always requested.
                AuthEventStatus status = new AuthEventStatus();
                status.isShowSMSHeader = true;
                status.isShowSMS = true;
                status.isShowCall = hasCall;
                status.isDisableCall = !hasCall;
                status.isShowGPRS = hasGPRS;
                status.isDisableGPRS = !hasGPRS;
                status.isShowPhoto = hasPhoto;
                status.isDisablePhoto = !hasPhoto;
                status.isShowBuzzer = hasBuzzer;
                status.isDisableBuzzer = !hasBuzzer;
                // Rows without C get a throwaway five-slot array, so the caller's array, which is
                // null for heartbeat and heading change, is not passed and no form field receives
                // those boxes.
                CheckBox[] call = hasCall ? chkCall : new CheckBox[5];
                // The ref arguments let addEventToPanel hand back the controls it makes; the
                // locals, not the caller's fields, are what the row records below.
                addEventToPanel((ushort)eventId, status, eventStr, ref chkSMS, ref txtSMSHeader, ref gprs, ref photo, ref buzzer, ref call, "");
                // The record is built after addEventToPanel returns, so it holds the controls it
                // produced; its EventId is the same cast value given to the panel.
                ClsEventRow row = new ClsEventRow();
                row.EventId = (ushort)eventId;
                row.txtSMSHeader = txtSMSHeader;
                row.chkSMS = chkSMS;
                row.chkGPRS = gprs;
                row.chkPhoto = photo;
                row.chkBuzzer = buzzer;
                row.chkCall = call;
                // Appended in call order, so _eep2Rows follows the order of the calls in
                // addEventRows.
                _eep2Rows.Add(row);
            }
            else
            {
                // Plain grid: this overload takes per-channel booleans, gets false for the SMS
                // header, and receives no call array or event ID, and no ClsEventRow is recorded.
                addEventToPanel(eventStr, true, ref chkSMS, false, ref txtSMSHeader, hasGPRS, ref gprs, hasPhoto, ref photo, hasBuzzer, ref buzzer, "");
            }
            // Channel boxes are copied to the caller's ref slots only when the row has that
            // channel. Missing channels are passed _chkNoBox, which many rows share; across the
            // calls in addEventRows every _chkNoBox slot goes with a missing letter, so this guard
            // leaves it unassigned.
            if (hasGPRS)
                chkGPRS = gprs;
            if (hasPhoto)
                chkPhoto = photo;
            if (hasBuzzer)
                chkBuzzer = buzzer;
        }
    }
}
