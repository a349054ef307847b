/*
 * Fills this form's checkboxes from the global alert-permission objects for three channels: GPRS
 * reports, buzzer and photo. It also maps an event configuration's bit fields onto the SMS and
 * call checkboxes, and decodes raw geofence records into Program.g_GeoFence. The three load
 * methods only read Program state and write controls; nothing is written back to Program here.
 * Every control write is guarded by a null check, so the same code serves layouts where some
 * checkboxes were never created. addGeoFence both replaces the global fence slot and, for a
 * non-empty fence, adds a row to tabpanAuth through autoAddGeoFence.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;

namespace GPSLog
{
    public partial class FrmCommon : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies each flag of Program.g_GPRSAuth into its GPRS checkbox, one flag per box. A null
        /// checkbox is skipped, so a form built without that option simply ignores the flag.
        /// Statement order matters only for _chkGPRSLowFuel, which can be written twice.
        /// </summary>
        private void loadGPRSAuth()
        {

            if (_chkGPRSSOSAlarm != null)
                _chkGPRSSOSAlarm.Checked = Program.g_GPRSAuth.SOS_Enable;
            if (_chkGPRSInput2Active != null)
                _chkGPRSInput2Active.Checked = Program.g_GPRSAuth.In2_Enable;
            if (_chkGPRSInput3Active != null)
                _chkGPRSInput3Active.Checked = Program.g_GPRSAuth.In3_Enable;
            if (_chkGPRSInput4Active != null)
                _chkGPRSInput4Active.Checked = Program.g_GPRSAuth.In4_Enable;
            if (_chkGPRSInput5Active != null)
                _chkGPRSInput5Active.Checked = Program.g_GPRSAuth.In5_Enable;
            if (_chkGPRSInput1Inactive != null)
                _chkGPRSInput1Inactive.Checked = Program.g_GPRSAuth.In1_Inac_Enable;
            if (_chkGPRSInput2Inactive != null)
                _chkGPRSInput2Inactive.Checked = Program.g_GPRSAuth.In2_Inac_Enable;
            if (_chkGPRSInput3Inactive != null)
                _chkGPRSInput3Inactive.Checked = Program.g_GPRSAuth.In3_Inac_Enable;
            if (_chkGPRSInput4Inactive != null)
                _chkGPRSInput4Inactive.Checked = Program.g_GPRSAuth.In4_Inac_Enable;
            if (_chkGPRSInput5Inactive != null)
                _chkGPRSInput5Inactive.Checked = Program.g_GPRSAuth.In5_Inac_Enable;
            if (_chkGPRSLowBattery != null)
                _chkGPRSLowBattery.Checked = Program.g_GPRSAuth.Low_Battery_Enable;
            if (_chkGPRSLowExtPower != null)
                _chkGPRSLowExtPower.Checked = Program.g_GPRSAuth.Low_External_Power_Enable;
            if (_chkGPRSSpeeding != null)
                _chkGPRSSpeeding.Checked = Program.g_GPRSAuth.Speeding_Enable;
            if (_chkGPRSEnterGeoFence != null)
                _chkGPRSEnterGeoFence.Checked = Program.g_GPRSAuth.Enter_Geo_Fence_Enable;
            if (_chkGPRSExitGeoFence != null)
                _chkGPRSExitGeoFence.Checked = Program.g_GPRSAuth.Exit_Geo_Fence_Enable;
            if (_chkGPRSExtPowerOn != null)
                _chkGPRSExtPowerOn.Checked = Program.g_GPRSAuth.External_Power_On_Enable;
            if (_chkGPRSExtPowerOff != null)
                _chkGPRSExtPowerOff.Checked = Program.g_GPRSAuth.External_Power_Off_Enable;
            if (_chkGPRSEnterGPSBlind != null)
                _chkGPRSEnterGPSBlind.Checked = Program.g_GPRSAuth.No_GPS_Signal_Enable;
            if (_chkGPRSExitGPSBlind != null)
                _chkGPRSExitGPSBlind.Checked = Program.g_GPRSAuth.Get_GPS_Signal_Enable;
            if (_chkGPRSGPSAntennaCut != null)
                _chkGPRSGPSAntennaCut.Checked = Program.g_GPRSAuth.GPS_Antenna_Cut_Enable;
            if (_chkGPRSReboot != null)
                _chkGPRSReboot.Checked = Program.g_GPRSAuth.Device_Reboot_Enable;
            if (_chkGPRSHeartbeat != null)
                _chkGPRSHeartbeat.Checked = Program.g_GPRSAuth.Heartbeat_Report_Enable;
            if (_chkGPRSHeadingChange != null)
                _chkGPRSHeadingChange.Checked = Program.g_GPRSAuth.Heading_Change_Report_Enable;
            if (_chkGPRSDistance != null)
                _chkGPRSDistance.Checked = Program.g_GPRSAuth.Distance_Interval_Report_Enable;
            if (_chkGPRSTowAlarm != null)
                _chkGPRSTowAlarm.Checked = Program.g_GPRSAuth.Tow_Alarm_Enable;
            if (_chkGPRSGSMJamming != null)
                _chkGPRSGSMJamming.Checked = Program.g_GPRSAuth.GSM_Jammed_Enable;
            if (_chkGPRSGSMNOJamming != null)
                _chkGPRSGSMNOJamming.Checked = Program.g_GPRSAuth.GSM_No_Jamming_Enable;
            if (_chkGPRSPowerOff != null)
                _chkGPRSPowerOff.Checked = Program.g_GPRSAuth.Power_Off_Enable;
            if (_chkGPRSInstall != null)
                _chkGPRSInstall.Checked = Program.g_GPRSAuth.Install;
            if (_chkGPRSDropOff != null)
                _chkGPRSDropOff.Checked = Program.g_GPRSAuth.DropOff;
            if (_chkGPRSStill != null)
                _chkGPRSStill.Checked = Program.g_GPRSAuth.Still_Enable;
            if (_chkGPRSMove != null)
                _chkGPRSMove.Checked = Program.g_GPRSAuth.Move_Enable;
            if (_chkGPRSTotalDrive10H != null)
                _chkGPRSTotalDrive10H.Checked = Program.g_GPRSAuth.TotalDrive10H;
            if (_chkGPRSSpeeding30S != null)
                _chkGPRSSpeeding30S.Checked = Program.g_GPRSAuth.SpeedingOver30S;
            if (_chkGPRSRFID != null)
                _chkGPRSRFID.Checked = Program.g_GPRSAuth.RFID_Enable;
            if (_chkGPRSHighTemperature != null)
                _chkGPRSHighTemperature.Checked = Program.g_GPRSAuth.HighTemperature;
            if (_chkGPRSLowTemperature != null)
                _chkGPRSLowTemperature.Checked = Program.g_GPRSAuth.LowTemperature;
            if (_chkGPRSHighFuel != null)
                _chkGPRSHighFuel.Checked = Program.g_GPRSAuth.HighFuel;
            if (_chkGPRSLowFuel != null)
                _chkGPRSLowFuel.Checked = Program.g_GPRSAuth.LowFuel;
            if (_chkGPRSEnterSleep != null)
                _chkGPRSEnterSleep.Checked = Program.g_GPRSAuth.Enter_Sleep_Enable;
            if (_chkGPRSExitSleep != null)
                _chkGPRSExitSleep.Checked = Program.g_GPRSAuth.Exit_Sleep_Enable;
            if (_chkGPRSOilSteal != null)
                _chkGPRSOilSteal.Checked = Program.g_GPRSAuth.OilSteal;
            if (_chkGPRSArm != null)
                _chkGPRSArm.Checked = Program.g_GPRSAuth.Arm;
            if (_chkGPRSDisarm != null)
                _chkGPRSDisarm.Checked = Program.g_GPRSAuth.Disarm;
            if (_chkGPRSSteal != null)
                _chkGPRSSteal.Checked = Program.g_GPRSAuth.Stealing;

            if (_chkGPRSSlowDownAcc != null)
                _chkGPRSSlowDownAcc.Checked = Program.g_GPRSAuth.Slow_Down_Acceleration_Alarm;
            if (_chkGPRSHardAcc != null)
                _chkGPRSHardAcc.Checked = Program.g_GPRSAuth.Hard_Acceleration_Alarm;
            if (_chkGPRSEngineOverRPM != null)
                _chkGPRSEngineOverRPM.Checked = Program.g_GPRSAuth.Engine_Over_Max_RPM;
            if (_chkGPRSEngineOverRPMBack != null)
                _chkGPRSEngineOverRPMBack.Checked = Program.g_GPRSAuth.Engine_Over_Max_RPM_Back;
            if (_chkGPRSParkingNotTurnOff != null)
                _chkGPRSParkingNotTurnOff.Checked = Program.g_GPRSAuth.Parking_Not_Turn_Off_Alarm;
            if (_chkGPRSParkingNotTurnOffBack != null)
                _chkGPRSParkingNotTurnOffBack.Checked = Program.g_GPRSAuth.Parking_Not_Turn_Off_Alarm_Back;
            if (_chkGPRSFatigueDriving != null)
                _chkGPRSFatigueDriving.Checked = Program.g_GPRSAuth.Fatigue_Driving_Alarm;
            if (_chkGPRSFatigueDrivingBack != null)
                _chkGPRSFatigueDrivingBack.Checked = Program.g_GPRSAuth.Fatigue_Driving_Alarm_Back;
            if (_chkGPRSCoolantTemperature != null)
                _chkGPRSCoolantTemperature.Checked = Program.g_GPRSAuth.Coolant_Temperature_Alarm;
            if (_chkGPRSSpeedingBack != null)
                _chkGPRSSpeedingBack.Checked = Program.g_GPRSAuth.Speeding_Alarm_Back;
            if (_chkGPRSMaintenanceReminder != null)
                _chkGPRSMaintenanceReminder.Checked = Program.g_GPRSAuth.Maintenance_Reminder;
            if (_chkGPRSFaultAlarm != null)
                _chkGPRSFaultAlarm.Checked = Program.g_GPRSAuth.Fault_Alarm;
            if (_chkGPRSDiagnostic != null)
                _chkGPRSDiagnostic.Checked = Program.g_GPRSAuth.Diagnostic_Alarm;
            if (_chkGPRSReadyState != null)
                _chkGPRSReadyState.Checked = Program.g_GPRSAuth.Ready_State_Alarm;
            if (_chkGPRSCurrentLocation != null)
                _chkGPRSCurrentLocation.Checked = Program.g_GPRSAuth.Current_Location_Report_Enable;

            // On TC68CN and TC68EN devices the low-fuel box is overwritten with Low_Fuel_Alarm.
            // The earlier value taken from LowFuel is therefore discarded for these two types.
            // This block must stay after the LowFuel assignment or the override stops working.
            if ((Program.g_devicetype == EnumDeviceTypeForMM.TC68CN)
                || (Program.g_devicetype == EnumDeviceTypeForMM.TC68EN))
            {
                if (_chkGPRSLowFuel != null)
                    _chkGPRSLowFuel.Checked = Program.g_GPRSAuth.Low_Fuel_Alarm;
            }

            // The ignition, starting and parking flags are set after the device-type block and are
            // read the same way for every device type.
            if (_chkGPRSIgnitionOn != null)
                _chkGPRSIgnitionOn.Checked = Program.g_GPRSAuth.Ignition_On;
            if (_chkGPRSIgnitionOff != null)
                _chkGPRSIgnitionOff.Checked = Program.g_GPRSAuth.Ignition_Off;
            if (_chkGPRSStarting != null)
                _chkGPRSStarting.Checked = Program.g_GPRSAuth.Starting;
            if (_chkGPRSStop != null)
                _chkGPRSStop.Checked = Program.g_GPRSAuth.Parking;
        }

        /// <summary>
        /// Buzzer counterpart of loadGPRSAuth, reading Program.g_BuzzerAuth into the _chkBuzzer
        /// boxes. It holds no per-input active flags other than input 1 inactive.
        /// </summary>
        private void loadOBDBuzzerAuth()
        {
            if (_chkBuzzerSOSAlarm != null)
                _chkBuzzerSOSAlarm.Checked = Program.g_BuzzerAuth.SOS_Enable;
            if (_chkBuzzerInput1Inactive != null)
                _chkBuzzerInput1Inactive.Checked = Program.g_BuzzerAuth.In1_Inac_Enable;
            if (_chkBuzzerLowBattery != null)
                _chkBuzzerLowBattery.Checked = Program.g_BuzzerAuth.Low_Battery_Enable;
            if (_chkBuzzerLowExtPower != null)
                _chkBuzzerLowExtPower.Checked = Program.g_BuzzerAuth.Low_External_Power_Enable;
            if (_chkBuzzerSpeeding != null)
                _chkBuzzerSpeeding.Checked = Program.g_BuzzerAuth.Speeding_Enable;
            if (_chkBuzzerEnterGeoFence != null)
                _chkBuzzerEnterGeoFence.Checked = Program.g_BuzzerAuth.Enter_Geo_Fence_Enable;
            if (_chkBuzzerExitGeoFence != null)
                _chkBuzzerExitGeoFence.Checked = Program.g_BuzzerAuth.Exit_Geo_Fence_Enable;
            if (_chkBuzzerExtPowerOn != null)
                _chkBuzzerExtPowerOn.Checked = Program.g_BuzzerAuth.External_Power_On_Enable;
            if (_chkBuzzerExtPowerOff != null)
                _chkBuzzerExtPowerOff.Checked = Program.g_BuzzerAuth.External_Power_Off_Enable;
            if (_chkBuzzerEnterGPSBlind != null)
                _chkBuzzerEnterGPSBlind.Checked = Program.g_BuzzerAuth.No_GPS_Signal_Enable;
            if (_chkBuzzerExitGPSBlind != null)
                _chkBuzzerExitGPSBlind.Checked = Program.g_BuzzerAuth.Get_GPS_Signal_Enable;
            if (_chkBuzzerEnterSleep != null)
                _chkBuzzerEnterSleep.Checked = Program.g_BuzzerAuth.Enter_Sleep_Enable;
            if (_chkBuzzerExitSleep != null)
                _chkBuzzerExitSleep.Checked = Program.g_BuzzerAuth.Exit_Sleep_Enable;
            if (_chkBuzzerDistance != null)
                _chkBuzzerDistance.Checked = Program.g_BuzzerAuth.Distance_Interval_Report_Enable;
            if (_chkBuzzerReboot != null)
                _chkBuzzerReboot.Checked = Program.g_BuzzerAuth.Device_Reboot_Enable;
            if (_chkBuzzerTowAlarm != null)
                _chkBuzzerTowAlarm.Checked = Program.g_BuzzerAuth.Tow_Alarm_Enable;
            if (_chkBuzzerTotalDrive10H != null)
                _chkBuzzerTotalDrive10H.Checked = Program.g_BuzzerAuth.TotalDrive10H;
            if (_chkBuzzerSpeeding30S != null)
                _chkBuzzerSpeeding30S.Checked = Program.g_BuzzerAuth.SpeedingOver30S;
            if (_chkBuzzerRFID != null)
                _chkBuzzerRFID.Checked = Program.g_BuzzerAuth.RFID_Enable;
            if (_chkBuzzerHighTemperature != null)
                _chkBuzzerHighTemperature.Checked = Program.g_BuzzerAuth.HighTemperature;
            if (_chkBuzzerLowTemperature != null)
                _chkBuzzerLowTemperature.Checked = Program.g_BuzzerAuth.LowTemperature;
            if (_chkBuzzerHighFuel != null)
                _chkBuzzerHighFuel.Checked = Program.g_BuzzerAuth.HighFuel;
            // This value is replaced a few lines below by Low_Fuel_Alarm, so the LowFuel flag
            // never stays visible on the buzzer box.
            if (_chkBuzzerLowFuel != null)
                _chkBuzzerLowFuel.Checked = Program.g_BuzzerAuth.LowFuel;
            if (_chkBuzzerArm != null)
                _chkBuzzerArm.Checked = Program.g_BuzzerAuth.Arm;
            if (_chkBuzzerDisarm != null)
                _chkBuzzerDisarm.Checked = Program.g_BuzzerAuth.Disarm;
            if (_chkBuzzerSteal != null)
                _chkBuzzerSteal.Checked = Program.g_BuzzerAuth.Stealing;
            if (_chkBuzzerInstall != null)
                _chkBuzzerInstall.Checked = Program.g_BuzzerAuth.Install;
            if (_chkBuzzerDropOff != null)
                _chkBuzzerDropOff.Checked = Program.g_BuzzerAuth.DropOff;

            if (_chkBuzzerSlowDownAcc != null)
                _chkBuzzerSlowDownAcc.Checked = Program.g_BuzzerAuth.Slow_Down_Acceleration_Alarm;
            if (_chkBuzzerHardAcc != null)
                _chkBuzzerHardAcc.Checked = Program.g_BuzzerAuth.Hard_Acceleration_Alarm;
            if (_chkBuzzerEngineOverRPM != null)
                _chkBuzzerEngineOverRPM.Checked = Program.g_BuzzerAuth.Engine_Over_Max_RPM;
            if (_chkBuzzerEngineOverRPMBack != null)
                _chkBuzzerEngineOverRPMBack.Checked = Program.g_BuzzerAuth.Engine_Over_Max_RPM_Back;
            if (_chkBuzzerParkingNotTurnOff != null)
                _chkBuzzerParkingNotTurnOff.Checked = Program.g_BuzzerAuth.Parking_Not_Turn_Off_Alarm;
            if (_chkBuzzerParkingNotTurnOffBack != null)
                _chkBuzzerParkingNotTurnOffBack.Checked = Program.g_BuzzerAuth.Parking_Not_Turn_Off_Alarm_Back;
            if (_chkBuzzerFatigueDriving != null)
                _chkBuzzerFatigueDriving.Checked = Program.g_BuzzerAuth.Fatigue_Driving_Alarm;
            if (_chkBuzzerFatigueDrivingBack != null)
                _chkBuzzerFatigueDrivingBack.Checked = Program.g_BuzzerAuth.Fatigue_Driving_Alarm_Back;
            if (_chkBuzzerCoolantTemperature != null)
                _chkBuzzerCoolantTemperature.Checked = Program.g_BuzzerAuth.Coolant_Temperature_Alarm;
            if (_chkBuzzerSpeedingBack != null)
                _chkBuzzerSpeedingBack.Checked = Program.g_BuzzerAuth.Speeding_Alarm_Back;
            if (_chkBuzzerMaintenanceReminder != null)
                _chkBuzzerMaintenanceReminder.Checked = Program.g_BuzzerAuth.Maintenance_Reminder;
            if (_chkBuzzerFaultAlarm != null)
                _chkBuzzerFaultAlarm.Checked = Program.g_BuzzerAuth.Fault_Alarm;
            if (_chkBuzzerDiagnostic != null)
                _chkBuzzerDiagnostic.Checked = Program.g_BuzzerAuth.Diagnostic_Alarm;
            if (_chkBuzzerReadyState != null)
                _chkBuzzerReadyState.Checked = Program.g_BuzzerAuth.Ready_State_Alarm;
            // Unlike the GPRS version this override is not limited to TC68 devices. For any device
            // the final state of _chkBuzzerLowFuel is Low_Fuel_Alarm, because this write comes
            // after the LowFuel one.
            if (_chkBuzzerLowFuel != null)
                _chkBuzzerLowFuel.Checked = Program.g_BuzzerAuth.Low_Fuel_Alarm;
            if (_chkBuzzerIgnitionOn != null)
                _chkBuzzerIgnitionOn.Checked = Program.g_BuzzerAuth.Ignition_On;
            if (_chkBuzzerIgnitionOff != null)
                _chkBuzzerIgnitionOff.Checked = Program.g_BuzzerAuth.Ignition_Off;
            if (_chkBuzzerStarting != null)
                _chkBuzzerStarting.Checked = Program.g_BuzzerAuth.Starting;
            if (_chkBuzzerStop != null)
                _chkBuzzerStop.Checked = Program.g_BuzzerAuth.Parking;

            // Heartbeat and heading-change sit after the other buzzer flags; their order relative
            // to the rest has no effect since each writes a different box.
            if (_chkBuzzerHeartbeat != null)
                _chkBuzzerHeartbeat.Checked = Program.g_BuzzerAuth.Heartbeat_Report_Enable;
            if (_chkBuzzerHeadingChange != null)
                _chkBuzzerHeadingChange.Checked = Program.g_BuzzerAuth.Heading_Change_Report_Enable;
        }

        /// <summary>
        /// Photo counterpart reading Program.g_PhotoAuth. It covers a smaller set of events: there
        /// are no OBD, ignition or low-battery boxes, and nothing is overwritten.
        /// </summary>
        private void loadPhotoAuth()
        {
            if (_chkPhotoSpeeding != null)
                _chkPhotoSpeeding.Checked = Program.g_PhotoAuth.Speeding_Enable;
            if (_chkPhotoSOSAlarm != null)
                _chkPhotoSOSAlarm.Checked = Program.g_PhotoAuth.SOS_Enable;
            if (_chkPhotoInput2Active != null)
                _chkPhotoInput2Active.Checked = Program.g_PhotoAuth.In2_Enable;
            if (_chkPhotoInput3Active != null)
                _chkPhotoInput3Active.Checked = Program.g_PhotoAuth.In3_Enable;
            if (_chkPhotoInput4Active != null)
                _chkPhotoInput4Active.Checked = Program.g_PhotoAuth.In4_Enable;
            if (_chkPhotoInput5Active != null)
                _chkPhotoInput5Active.Checked = Program.g_PhotoAuth.In5_Enable;
            if (_chkPhotoInput1Inactive != null)
                _chkPhotoInput1Inactive.Checked = Program.g_PhotoAuth.In1_Inac_Enable;
            if (_chkPhotoInput2Inactive != null)
                _chkPhotoInput2Inactive.Checked = Program.g_PhotoAuth.In2_Inac_Enable;
            if (_chkPhotoInput3Inactive != null)
                _chkPhotoInput3Inactive.Checked = Program.g_PhotoAuth.In3_Inac_Enable;
            if (_chkPhotoInput4Inactive != null)
                _chkPhotoInput4Inactive.Checked = Program.g_PhotoAuth.In4_Inac_Enable;
            if (_chkPhotoInput5Inactive != null)
                _chkPhotoInput5Inactive.Checked = Program.g_PhotoAuth.In5_Inac_Enable;
            if (_chkPhotoExtPowerOn != null)
                _chkPhotoExtPowerOn.Checked = Program.g_PhotoAuth.External_Power_On_Enable;
            if (_chkPhotoEnterGeoFence != null)
                _chkPhotoEnterGeoFence.Checked = Program.g_PhotoAuth.Enter_Geo_Fence_Enable;
            if (_chkPhotoExitGeoFence != null)
                _chkPhotoExitGeoFence.Checked = Program.g_PhotoAuth.Exit_Geo_Fence_Enable;
            if (_chkPhotoGPSAntennaCut != null)
                _chkPhotoGPSAntennaCut.Checked = Program.g_PhotoAuth.GPS_Antenna_Cut_Enable;
            if (_chkPhotoGSMJamming != null)
                _chkPhotoGSMJamming.Checked = Program.g_PhotoAuth.GSM_Jammed_Enable;
            if (_chkPhotoGSMNOJamming != null)
                _chkPhotoGSMNOJamming.Checked = Program.g_PhotoAuth.GSM_No_Jamming_Enable;
            if (_chkPhotoPowerOff != null)
                _chkPhotoPowerOff.Checked = Program.g_PhotoAuth.Power_Off_Enable;
            if (_chkPhotoInstall != null)
                _chkPhotoInstall.Checked = Program.g_PhotoAuth.Install;
            if (_chkPhotoDropOff != null)
                _chkPhotoDropOff.Checked = Program.g_PhotoAuth.DropOff;
            if (_chkPhotoStill != null)
                _chkPhotoStill.Checked = Program.g_PhotoAuth.Still_Enable;
            if (_chkPhotoMove != null)
                _chkPhotoMove.Checked = Program.g_PhotoAuth.Move_Enable;
            if (_chkPhotoTowAlarm != null)
                _chkPhotoTowAlarm.Checked = Program.g_PhotoAuth.Tow_Alarm_Enable;
            if (_chkPhotoRFID != null)
                _chkPhotoRFID.Checked = Program.g_PhotoAuth.RFID_Enable;
            if (_chkPhotoHighTemperature != null)
                _chkPhotoHighTemperature.Checked = Program.g_PhotoAuth.HighTemperature;
            if (_chkPhotoLowTemperature != null)
                _chkPhotoLowTemperature.Checked = Program.g_PhotoAuth.LowTemperature;
            if (_chkPhotoHighFuel != null)
                _chkPhotoHighFuel.Checked = Program.g_PhotoAuth.HighFuel;
            if (_chkPhotoLowFuel != null)
                _chkPhotoLowFuel.Checked = Program.g_PhotoAuth.LowFuel;
            if (_chkPhotoOilSteal != null)
                _chkPhotoOilSteal.Checked = Program.g_PhotoAuth.OilSteal;
            if (_chkPhotoArm != null)
                _chkPhotoArm.Checked = Program.g_PhotoAuth.Arm;
            if (_chkPhotoDisarm != null)
                _chkPhotoDisarm.Checked = Program.g_PhotoAuth.Disarm;
        }

        /// <summary>
        /// Spreads one event configuration over the caller's controls: the SMS header text, five
        /// SMS-recipient boxes, the GPRS, photo and buzzer switches, and five call boxes. Any
        /// control argument may be null and is then skipped. tipstr is not read here.
        /// </summary>
        public void EventCFGToControls(GPSLog.SerialPort.EVENTCFG cfg, TextBox txtSMS, CheckBox[] chkSMSArray, CheckBox chkGPRS, CheckBox chkPhoto, CheckBox chkBuzzer, CheckBox[] chkCallArray, string tipstr)
        {
            try
            {
                // SMS_HEADER is copied as is; a null header leaves the text box empty.
                if (txtSMS != null)
                {
                    txtSMS.Text = cfg.SMS_HEADER;
                }
                if (chkSMSArray != null)
                {
                    // All five boxes must exist before any is touched, so a partly filled array
                    // leaves every SMS box unchanged. An array shorter than five throws
                    // IndexOutOfRangeException, which the catch below reports.
                    if (chkSMSArray[0] != null && chkSMSArray[1] != null && chkSMSArray[2] != null && chkSMSArray[3] != null && chkSMSArray[4] != null)
                    {
                        // Each box takes one bit of EVENT_SMS, and Convert.ToBoolean turns a
                        // nonzero masked value into true. The masks used are 0x01, 0x02, 0x04,
                        // 0x20 and 0x40; bits 0x08 and 0x10 map to no box. Example: EVENT_SMS =
                        // 0x23 checks boxes 0, 1 and 3 and clears boxes 2 and 4.
                        chkSMSArray[0].Checked = Convert.ToBoolean(cfg.PC_OPTION_EVENT.EVENT_SMS & 0x01);
                        chkSMSArray[1].Checked = Convert.ToBoolean(cfg.PC_OPTION_EVENT.EVENT_SMS & 0x02);
                        chkSMSArray[2].Checked = Convert.ToBoolean(cfg.PC_OPTION_EVENT.EVENT_SMS & 0x04);
                        chkSMSArray[3].Checked = Convert.ToBoolean(cfg.PC_OPTION_EVENT.EVENT_SMS & 0x20);
                        chkSMSArray[4].Checked = Convert.ToBoolean(cfg.PC_OPTION_EVENT.EVENT_SMS & 0x40);
                    }
                }
                // EVENT_GPRS, EVENT_CAMERA and EVENT_ALARM_BP are used directly as booleans, with
                // no bit masking.
                if (chkGPRS != null)
                {
                    chkGPRS.Checked = cfg.PC_OPTION_EVENT.EVENT_GPRS;
                }
                if (chkPhoto != null)
                {
                    chkPhoto.Checked = cfg.PC_OPTION_EVENT.EVENT_CAMERA;
                }
                if (chkBuzzer != null)
                {
                    chkBuzzer.Checked = cfg.PC_OPTION_EVENT.EVENT_ALARM_BP;
                }
                if (chkCallArray != null)
                {
                    // Same all-or-nothing rule as the SMS array, with the same five-element length
                    // requirement.
                    if (chkCallArray[0] != null && chkCallArray[1] != null && chkCallArray[2] != null && chkCallArray[3] != null && chkCallArray[4] != null)
                    {
                        // Uses the same bit layout as EVENT_SMS: masks 0x01, 0x02, 0x04, 0x20 and
                        // 0x40 go to boxes 0 to 4. For example, EVENT_CALL = 0x41 checks boxes 0
                        // and 4 only.
                        chkCallArray[0].Checked = Convert.ToBoolean(cfg.PC_OPTION_EVENT.EVENT_CALL & 0x01);
                        chkCallArray[1].Checked = Convert.ToBoolean(cfg.PC_OPTION_EVENT.EVENT_CALL & 0x02);
                        chkCallArray[2].Checked = Convert.ToBoolean(cfg.PC_OPTION_EVENT.EVENT_CALL & 0x04);
                        chkCallArray[3].Checked = Convert.ToBoolean(cfg.PC_OPTION_EVENT.EVENT_CALL & 0x20);
                        chkCallArray[4].Checked = Convert.ToBoolean(cfg.PC_OPTION_EVENT.EVENT_CALL & 0x40);
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure, such as a short array, is shown to the user as the full exception
                // text. Controls already set before the failure keep their new values.
                MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// Rebuilds geofence slot geoindex from a device record of at least 13 bytes: longitude
        /// int32 at 0, latitude int32 at 4, radius uint32 at 8 and status flags at 12. The slot is
        /// always replaced, even when the fence is empty.
        /// </summary>
        public void addGeoFence(byte[] data,int geoindex)
        {
            // Layout is suspended so that adding the row does not relayout the panel step by step.
            // Every path reaches the matching ResumeLayout unless an exception is thrown first,
            // such as data shorter than 13 bytes.
            tabpanAuth.SuspendLayout();
            // Only on the first call of a user-started sync is the panel's row count reset to
            // currentTotalRowCount. isFirstSys is cleared so later calls in that sync add rows
            // without resetting the count again.
            if (isSysByUser)
            {
                if (isFirstSys)
                {
                    isFirstSys = false;
                    tabpanAuth.RowCount = currentTotalRowCount;
                }
            }

            // Coordinates are signed 32-bit values in millionths of a degree, read in the
            // machine's byte order by BitConverter. For example, lat = 22543210 gives 22.54321 and
            // lng = -73985000 gives -73.985.
            Int32 lng = BitConverter.ToInt32(data, 0);
            Int32 lat = BitConverter.ToInt32(data, 4);
            double latitude = lat / 1000000.0;
            double longitude = lng / 1000000.0;
            // An out-of-range coordinate is set to 0 rather than rejected. A record whose latitude
            // and longitude both fall outside their ranges is therefore treated as an empty fence
            // below.
            if (longitude > 180 || longitude < -180)
                longitude = 0;
            if (latitude > 90 || latitude < -90)
                latitude = 0;

            // The radius is taken unsigned as stored; no unit conversion or range check is
            // applied.
            UInt32 radius = BitConverter.ToUInt32(data, 8);
            byte status = data[12];
            // Bit 0 of the status byte enables the entering alarm and bit 1 the exiting alarm;
            // other bits are ignored. For example, status 0x03 sets both alarms and 0x02 sets only
            // OutAlarm.
            bool isIn = Convert.ToBoolean(status & 0x01);
            bool isOut = Convert.ToBoolean(status & 0x02);


            // A new object replaces whatever the slot held, so fields set elsewhere, such as a
            // user-edited name, are lost. geoindex must lie within g_GeoFence.
            Program.g_GeoFence[geoindex] = new DataStructure.ClsGeoFence();
            Program.g_GeoFence[geoindex].Latitude = latitude;
            Program.g_GeoFence[geoindex].Longitude = longitude;
            Program.g_GeoFence[geoindex].InAlarm = isIn;
            Program.g_GeoFence[geoindex].OutAlarm = isOut;
            // Names decoded here start as an empty non-Unicode string; the record holds no name
            // bytes.
            Program.g_GeoFence[geoindex].isUnicodeName = false;
            Program.g_GeoFence[geoindex].Radius = radius;

            Program.g_GeoFence[geoindex].GeoFenceName = "";
            // A fence counts as set when either coordinate is nonzero after clamping. Only then is
            // a row added to the panel and the fence marked as set for both SMS and GPRS. An
            // all-zero position clears both marks and adds no row.
            if (longitude != 0 || latitude != 0)
            {
                // autoAddGeoFence receives the freshly filled slot, so it sees the decoded
                // coordinates, radius and alarm flags but an empty name.
                autoAddGeoFence(tabpanAuth, Program.g_GeoFence[geoindex], geoindex);
                Program.g_GeoFence[geoindex].inSetSMS = true;
                Program.g_GeoFence[geoindex].inSetGPRS = true;
            }
            else
            {
                Program.g_GeoFence[geoindex].inSetSMS = false;
                Program.g_GeoFence[geoindex].inSetGPRS = false;
            }
			// The parameterless ResumeLayout performs the layout postponed since SuspendLayout, so
			// any row just added is laid out once here.
			tabpanAuth.ResumeLayout();
		}
    }
}
