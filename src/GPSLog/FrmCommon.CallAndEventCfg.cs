/*
 * Copies the state of per-event checkboxes on the common settings form into configuration values.
 * doCallAuth walks five slots and writes each present checkbox's Checked value into the matching
 * flag of Program.g_CallAuth at the same index. getEventCFGFromControls builds one
 * SerialPort.EVENTCFG for a single event from a header text box, GPRS, photo and buzzer
 * checkboxes, and two five-element checkbox groups that it packs into SMS and call bitmask bytes.
 * A null control or array entry is skipped, so the target keeps its previous value in doCallAuth,
 * or the freshly created object's default in getEventCFGFromControls.
 */
using System;
using System.Windows.Forms;
namespace GPSLog
{
    public partial class FrmCommon : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the form's checkbox arrays into Program.g_CallAuth. The loop bound of 5 means
        /// every checkbox array and g_CallAuth must have at least five elements; a shorter array
        /// throws IndexOutOfRangeException. Nothing is reset first, so any flag whose checkbox is
        /// null keeps whatever value it already had.
        /// </summary>
        private void doCallAuth()
        {
            // Index i selects the same slot on both sides. For example, i = 2 reads the third
            // checkbox of each array into g_CallAuth[2], so the form's column order must match the
            // slot order in g_CallAuth.
            for (int i = 0; i < 5; i++)
            {
                // Each checkbox is guarded individually: a null entry skips only that one flag for
                // this slot, and the remaining assignments still run.
                if (this._chkTowAlarmCall[i] != null)
                    Program.g_CallAuth[i].Tow_Alarm_Enable = this._chkTowAlarmCall[i].Checked;

                // Input 2 to 5 "active" checkboxes map to In2_Enable through In5_Enable; the
                // inactive group below maps to the In*_Inac_Enable fields.
                if (this._chkInput2ActiveCall[i] != null)
                    Program.g_CallAuth[i].In2_Enable = this._chkInput2ActiveCall[i].Checked;
                if (this._chkInput3ActiveCall[i] != null)
                    Program.g_CallAuth[i].In3_Enable = this._chkInput3ActiveCall[i].Checked;
                if (this._chkInput4ActiveCall[i] != null)
                    Program.g_CallAuth[i].In4_Enable = this._chkInput4ActiveCall[i].Checked;
                if (this._chkInput5ActiveCall[i] != null)
                    Program.g_CallAuth[i].In5_Enable = this._chkInput5ActiveCall[i].Checked;
                if (this._chkInput1InactiveCall[i] != null)
                    Program.g_CallAuth[i].In1_Inac_Enable = this._chkInput1InactiveCall[i].Checked;
                if (this._chkInput2InactiveCall[i] != null)
                    Program.g_CallAuth[i].In2_Inac_Enable = this._chkInput2InactiveCall[i].Checked;
                if (this._chkInput3InactiveCall[i] != null)
                    Program.g_CallAuth[i].In3_Inac_Enable = this._chkInput3InactiveCall[i].Checked;
                if (this._chkInput4InactiveCall[i] != null)
                    Program.g_CallAuth[i].In4_Inac_Enable = this._chkInput4InactiveCall[i].Checked;
                if (this._chkInput5InactiveCall[i] != null)
                    Program.g_CallAuth[i].In5_Inac_Enable = this._chkInput5InactiveCall[i].Checked;
                if (this._chkLowBatteryCall[i] != null)
                    Program.g_CallAuth[i].Low_Battery_Enable = this._chkLowBatteryCall[i].Checked;
                if (this._chkLowExtPowerCall[i] != null)
                    Program.g_CallAuth[i].Low_External_Power_Enable = this._chkLowExtPowerCall[i].Checked;
                if (this._chkSpeedingCall[i] != null)
                    Program.g_CallAuth[i].Speeding_Enable = this._chkSpeedingCall[i].Checked;
                if (this._chkEnterGeoFenceCall[i] != null)
                    Program.g_CallAuth[i].Enter_Geo_Fence_Enable = this._chkEnterGeoFenceCall[i].Checked;
                if (this._chkExitGeoFenceCall[i] != null)
                    Program.g_CallAuth[i].Exit_Geo_Fence_Enable = this._chkExitGeoFenceCall[i].Checked;
                if (this._chkExtPowerOnCall[i] != null)
                    Program.g_CallAuth[i].External_Power_On_Enable = this._chkExtPowerOnCall[i].Checked;
                if (this._chkExtPowerOffCall[i] != null)
                    Program.g_CallAuth[i].External_Power_Off_Enable = this._chkExtPowerOffCall[i].Checked;
                if (this._chkDistanceCall[i] != null)
                    Program.g_CallAuth[i].Distance_Interval_Report_Enable = this._chkDistanceCall[i].Checked;
                // Entering the GPS blind area sets No_GPS_Signal_Enable, and exiting it (next
                // pair) sets Get_GPS_Signal_Enable; the field names describe the signal state
                // rather than the blind area.
                if (this._chkEnterGPSBlindCall[i] != null)
                    Program.g_CallAuth[i].No_GPS_Signal_Enable = this._chkEnterGPSBlindCall[i].Checked;
                if (this._chkExitGPSBlindCall[i] != null)
                    Program.g_CallAuth[i].Get_GPS_Signal_Enable = this._chkExitGPSBlindCall[i].Checked;
                if (this._chkEnterSleepCall[i] != null)
                    Program.g_CallAuth[i].Enter_Sleep_Enable = this._chkEnterSleepCall[i].Checked;
                // The heartbeat checkbox array is named without the "Call" suffix used by its
                // neighbours, but it is indexed the same way as the others.
                if (this._chkHeartbeat[i] != null)
                    Program.g_CallAuth[i].Heartbeat_Report_Enable = this._chkHeartbeat[i].Checked;
                if (this._chkExitSleepCall[i] != null)
                    Program.g_CallAuth[i].Exit_Sleep_Enable = this._chkExitSleepCall[i].Checked;
                if (this._chkGPSAntennaCutCall[i] != null)
                    Program.g_CallAuth[i].GPS_Antenna_Cut_Enable = this._chkGPSAntennaCutCall[i].Checked;
                if (this._chkRebootCall[i] != null)
                    Program.g_CallAuth[i].Device_Reboot_Enable = this._chkRebootCall[i].Checked;
                if (this._chkRejectIncomingCallCall[i] != null)
                    Program.g_CallAuth[i].Reject_Incoming_Call_Enable = this._chkRejectIncomingCallCall[i].Checked;


                // From here the flags use mixed naming (SOS_Enable beside TotalDrive10H, LowFuel,
                // Arm); the checkbox-to-field pairing shown on each line is the only mapping.
                if (this._chkSOSAlarmCall[i] != null)
                    Program.g_CallAuth[i].SOS_Enable = this._chkSOSAlarmCall[i].Checked;
                if (this._chkTowAlarmCall[i] != null)
                    Program.g_CallAuth[i].Tow_Alarm_Enable = this._chkTowAlarmCall[i].Checked;
                if (this._chkTotalDrive10HCall[i] != null)
                    Program.g_CallAuth[i].TotalDrive10H = this._chkTotalDrive10HCall[i].Checked;
                if (this._chkSpeeding30SCall[i] != null)
                    Program.g_CallAuth[i].SpeedingOver30S = this._chkSpeeding30SCall[i].Checked;
                if (this._chkHighTemperatureCall[i] != null)
                    Program.g_CallAuth[i].HighTemperature = this._chkHighTemperatureCall[i].Checked;
                if (this._chkCurrentLocationCall[i] != null)
                    Program.g_CallAuth[i].Current_Location_Report_Enable = this._chkCurrentLocationCall[i].Checked;
                if (this._chkLowTemperatureCall[i] != null)
                    Program.g_CallAuth[i].LowTemperature = this._chkLowTemperatureCall[i].Checked;
                if (this._chkHighFuelCall[i] != null)
                    Program.g_CallAuth[i].HighFuel = this._chkHighFuelCall[i].Checked;
                if (this._chkLowFuelCall[i] != null)
                    Program.g_CallAuth[i].LowFuel = this._chkLowFuelCall[i].Checked;
                if (this._chkOilStealCall[i] != null)
                    Program.g_CallAuth[i].OilSteal = this._chkOilStealCall[i].Checked;
                if (this._chkArmCall[i] != null)
                    Program.g_CallAuth[i].Arm = this._chkArmCall[i].Checked;
                if (this._chkDisarmCall[i] != null)
                    Program.g_CallAuth[i].Disarm = this._chkDisarmCall[i].Checked;
                if (this._chkStealCall[i] != null)
                    Program.g_CallAuth[i].Stealing = this._chkStealCall[i].Checked;


                if (this._chkRFIDCall[i] != null)
                    Program.g_CallAuth[i].RFID_Enable = this._chkRFIDCall[i].Checked;
                // The "call when SOS" checkbox drives In1_Call_Enable, so input 1's call flag and
                // the SOS call option are the same setting in g_CallAuth.
                if (this._chkCallWhenSOSCall[i] != null)
                    Program.g_CallAuth[i].In1_Call_Enable = this._chkCallWhenSOSCall[i].Checked;
                if (this._chkPressInput2ToCallCall[i] != null)
                    Program.g_CallAuth[i].In2_Call_Enable = this._chkPressInput2ToCallCall[i].Checked;
                if (this._chkPressInput3ToCallCall[i] != null)
                    Program.g_CallAuth[i].In3_Call_Enable = this._chkPressInput3ToCallCall[i].Checked;
                if (this._chkPressInput4ToCallCall[i] != null)
                    Program.g_CallAuth[i].In4_Call_Enable = this._chkPressInput4ToCallCall[i].Checked;
                if (this._chkPressInput5ToCallCall[i] != null)
                    Program.g_CallAuth[i].In5_Call_Enable = this._chkPressInput5ToCallCall[i].Checked;
                if (this._chkRejectIncomingCallCall[i] != null)
                    Program.g_CallAuth[i].Reject_Incoming_Call_Enable = this._chkRejectIncomingCallCall[i].Checked;
                if (this._chkAutoAnswerCallCall[i] != null)
                    Program.g_CallAuth[i].Auto_Answer_Incoming_Call_Enable = this._chkAutoAnswerCallCall[i].Checked;
                if (this._chkCallForLocationCall[i] != null)
                    Program.g_CallAuth[i].Report_Location_after_Calling_in_Enable = this._chkCallForLocationCall[i].Checked;



                // Driving-behaviour alarms come in pairs: a "Back" checkbox sets a separate *_Back
                // field, so the alarm and its return-to-normal event are enabled independently.
                if (this._chkSlowDownAccCall[i] != null)
                    Program.g_CallAuth[i].Slow_Down_Acceleration_Alarm = this._chkSlowDownAccCall[i].Checked;
                if (this._chkHardAccCall[i] != null)
                    Program.g_CallAuth[i].Hard_Acceleration_Alarm = this._chkHardAccCall[i].Checked;
                if (this._chkEngineOverRPMCall[i] != null)
                    Program.g_CallAuth[i].Engine_Over_Max_RPM = this._chkEngineOverRPMCall[i].Checked;
                if (this._chkEngineOverRPMBackCall[i] != null)
                    Program.g_CallAuth[i].Engine_Over_Max_RPM_Back = this._chkEngineOverRPMBackCall[i].Checked;
                if (this._chkParkingNotTurnOffCall[i] != null)
                    Program.g_CallAuth[i].Parking_Not_Turn_Off_Alarm = this._chkParkingNotTurnOffCall[i].Checked;
                if (this._chkParkingNotTurnOffBackCall[i] != null)
                    Program.g_CallAuth[i].Parking_Not_Turn_Off_Alarm_Back = this._chkParkingNotTurnOffBackCall[i].Checked;
                if (this._chkFatigueDrivingCall[i] != null)
                    Program.g_CallAuth[i].Fatigue_Driving_Alarm = this._chkFatigueDrivingCall[i].Checked;
                if (this._chkFatigueDrivingBackCall[i] != null)
                    Program.g_CallAuth[i].Fatigue_Driving_Alarm_Back = this._chkFatigueDrivingBackCall[i].Checked;
                if (this._chkCoolantTemperatureCall[i] != null)
                    Program.g_CallAuth[i].Coolant_Temperature_Alarm = this._chkCoolantTemperatureCall[i].Checked;
                if (this._chkSpeedingBackCall[i] != null)
                    Program.g_CallAuth[i].Speeding_Alarm_Back = this._chkSpeedingBackCall[i].Checked;
                if (this._chkMaintenanceReminderCall[i] != null)
                    Program.g_CallAuth[i].Maintenance_Reminder = this._chkMaintenanceReminderCall[i].Checked;

                if (this._chkGSMJammingCall[i] != null)
                    Program.g_CallAuth[i].GSM_Jammed_Enable = this._chkGSMJammingCall[i].Checked;
                if (this._chkGSMNOJammingCall[i] != null)
                    Program.g_CallAuth[i].GSM_No_Jamming_Enable = this._chkGSMNOJammingCall[i].Checked;
                if (this._chkPowerOffCall[i] != null)
                    Program.g_CallAuth[i].Power_Off_Enable = this._chkPowerOffCall[i].Checked;

                if (this._chkDropOffCall[i] != null)
                    Program.g_CallAuth[i].DropOff = this._chkDropOffCall[i].Checked;
                if (this._chkInstallCall[i] != null)
                    Program.g_CallAuth[i].Install = this._chkInstallCall[i].Checked;
                if (this._chkStillCall[i] != null)
                    Program.g_CallAuth[i].Still_Enable = this._chkStillCall[i].Checked;
                if (this._chkMoveCall[i] != null)
                    Program.g_CallAuth[i].Move_Enable = this._chkMoveCall[i].Checked;
                // The auto listen-in checkbox sets Listen_in_Enable.
                if (this._chkAutoListen_InCall[i] != null)
                    Program.g_CallAuth[i].Listen_in_Enable = this._chkAutoListen_InCall[i].Checked;
                if (this._chkTimeIntervalCall[i] != null)
                    Program.g_CallAuth[i].Time_Interval_Report_Enable = this._chkTimeIntervalCall[i].Checked;

                if (this._chkFaultAlarmCall[i] != null)
                    Program.g_CallAuth[i].Fault_Alarm = this._chkFaultAlarmCall[i].Checked;
                if (this._chkDiagnosticCall[i] != null)
                    Program.g_CallAuth[i].Diagnostic_Alarm = this._chkDiagnosticCall[i].Checked;
                if (this._chkReadyStateCall[i] != null)
                    Program.g_CallAuth[i].Ready_State_Alarm = this._chkReadyStateCall[i].Checked;
                // _chkLowFuelCall also set LowFuel earlier in this iteration, so LowFuel and
                // Low_Fuel_Alarm both end up equal to the same checkbox.
                if (this._chkLowFuelCall[i] != null)
                    Program.g_CallAuth[i].Low_Fuel_Alarm = this._chkLowFuelCall[i].Checked;
                if (this._chkIgnitionOnCall[i] != null)
                    Program.g_CallAuth[i].Ignition_On = this._chkIgnitionOnCall[i].Checked;
                if (this._chkIgnitionOffCall[i] != null)
                    Program.g_CallAuth[i].Ignition_Off = this._chkIgnitionOffCall[i].Checked;
                if (this._chkStartingCall[i] != null)
                    Program.g_CallAuth[i].Starting = this._chkStartingCall[i].Checked;
                // The stop checkbox writes the Parking field.
                if (this._chkStopCall[i] != null)
                    Program.g_CallAuth[i].Parking = this._chkStopCall[i].Checked;

            }
        }
        /// <summary>
        /// Builds a new EVENTCFG for one event from optional controls; any argument may be null, in
        /// which case the matching field is left at its default. Each call returns a separate
        /// object, so callers can fill one per event without sharing state.
        /// </summary>
        private SerialPort.EVENTCFG getEventCFGFromControls(TextBox txt, System.Windows.Forms.CheckBox[] chkSMSArray, CheckBox chkgprs, CheckBox chkPhoto, CheckBox chkbuzzer, System.Windows.Forms.CheckBox[] chkCallArray)
        {
            SerialPort.EVENTCFG cfg = new SerialPort.EVENTCFG();
            // A fresh EVENTPARA is assigned before any EVENT_* member is written, so nothing from
            // another event's configuration carries into this one.
            cfg.PC_OPTION_EVENT = new SerialPort.EVENTPARA();
            // EVENT_SMS is computed only when the array exists and all of entries 0 to 4 are
            // non-null; if any one is missing the whole byte keeps its default instead of being
            // partly filled.
            if (chkSMSArray != null)
                if (chkSMSArray[0] != null && chkSMSArray[1] != null && chkSMSArray[2] != null && chkSMSArray[3] != null && chkSMSArray[4] != null)
                {

                    // Convert.ToByte(bool) yields 1 or 0, and each box lands on a distinct bit:
                    // box 0 to bit 0 (1), box 1 to bit 1 (2), box 2 to bit 2 (4), box 3 to bit 5
                    // (32), box 4 to bit 6 (64). Bits 3, 4 and 7 are never set. Because the bits
                    // do not overlap, the sum equals a bitwise OR; e.g. boxes 0, 2 and 4 checked
                    // give 1 + 4 + 64 = 69. The maximum is 103, so the outer Convert.ToByte cannot
                    // overflow.
                    cfg.PC_OPTION_EVENT.EVENT_SMS = Convert.ToByte(Convert.ToByte(chkSMSArray[0].Checked) + (Convert.ToByte(chkSMSArray[1].Checked) << 1) +
                        (Convert.ToByte(chkSMSArray[2].Checked) << 2) + (Convert.ToByte(chkSMSArray[3].Checked) << 5) + (Convert.ToByte(chkSMSArray[4].Checked) << 6));
                }

            // The header text is copied as typed; no trimming or length limit is applied here.
            if (txt != null)
                cfg.SMS_HEADER = txt.Text;

            // GPRS, photo and buzzer are single booleans rather than bitmasks, so each is taken
            // directly from its checkbox's Checked state.
            if (chkgprs != null)
                cfg.PC_OPTION_EVENT.EVENT_GPRS = chkgprs.Checked;

            if (chkPhoto != null)
                cfg.PC_OPTION_EVENT.EVENT_CAMERA = chkPhoto.Checked;

            if (chkbuzzer != null)
                cfg.PC_OPTION_EVENT.EVENT_ALARM_BP = chkbuzzer.Checked;

            // Same all-five-present rule as the SMS group: one null entry leaves EVENT_CALL at its
            // default.
            if (chkCallArray != null)
                if (chkCallArray[0] != null && chkCallArray[1] != null && chkCallArray[2] != null && chkCallArray[3] != null && chkCallArray[4] != null)
                {

                    // Uses the same bit layout as EVENT_SMS, so box n of the call group and box n
                    // of the SMS group share a bit position; e.g. call boxes 1 and 3 checked give
                    // 2 + 32 = 34.
                    cfg.PC_OPTION_EVENT.EVENT_CALL = Convert.ToByte(Convert.ToByte(chkCallArray[0].Checked) + (Convert.ToByte(chkCallArray[1].Checked) << 1) +
                        (Convert.ToByte(chkCallArray[2].Checked) << 2) + (Convert.ToByte(chkCallArray[3].Checked) << 5) + (Convert.ToByte(chkCallArray[4].Checked) << 6));
                }

            // The caller receives the populated object; fields whose controls were null hold the
            // defaults of the newly created EVENTCFG and EVENTPARA.
            return cfg;

        }
    }


}
