/*
 * Copies alarm and report settings from the form's checkboxes and text boxes into the shared
 * Program records g_BuzzerAuth, g_PhotoAuth, g_GPRSAuth and g_SMSAuth. It then turns those records
 * into byte blocks and hands each block to checkAndSendCommand as a WRITE_SETTINGS write at a
 * fixed device offset. Each sendWrite method refreshes its record from the form first, so the
 * bytes match what is on screen at the moment of the call. The sendnow flag decides whether
 * sendCommandInBuffer runs right after, which lets a caller chain several writes and flush them
 * once, as the button handler does for the buzzer and GPRS blocks.
 */
using System;
using System.Windows.Forms;

namespace GPSLog
{
    public partial class FrmCommon : Form
    {
        /// <summary>
        /// Copies the Checked value of each buzzer checkbox into the matching flag of the single
        /// global g_BuzzerAuth record. A null checkbox reference is skipped, so that flag keeps
        /// whatever value the record already held. Several flags have names that differ from their
        /// control, such as _chkBuzzerEnterGPSBlind feeding No_GPS_Signal_Enable, so check the
        /// pairing against the record and not the control name when adding a flag.
        /// </summary>
        private void doBuzzerAuth()
        {
        // Each guarded pair works the same way: a checked box sets the flag to true and an
        // unchecked box sets it to false, so the record follows each existing control in both
        // directions.
        if (_chkBuzzerSOSAlarm != null)
            Program.g_BuzzerAuth.SOS_Enable = _chkBuzzerSOSAlarm.Checked;

        if (_chkBuzzerInput1Inactive != null)
            Program.g_BuzzerAuth.In1_Inac_Enable = _chkBuzzerInput1Inactive.Checked;

        if (_chkBuzzerLowBattery != null)
            Program.g_BuzzerAuth.Low_Battery_Enable = _chkBuzzerLowBattery.Checked;

        if (_chkBuzzerSpeeding != null)
            Program.g_BuzzerAuth.Speeding_Enable = _chkBuzzerSpeeding.Checked;

        // Entering the GPS blind area sets No_GPS_Signal_Enable, and leaving it sets
        // Get_GPS_Signal_Enable in the next pair.
        if (_chkBuzzerEnterGPSBlind != null)
            Program.g_BuzzerAuth.No_GPS_Signal_Enable = _chkBuzzerEnterGPSBlind.Checked;

        if (_chkBuzzerExitGPSBlind != null)
            Program.g_BuzzerAuth.Get_GPS_Signal_Enable = _chkBuzzerExitGPSBlind.Checked;

        if (_chkBuzzerEnterSleep != null)
            Program.g_BuzzerAuth.Enter_Sleep_Enable = _chkBuzzerEnterSleep.Checked;

        if (_chkBuzzerExitSleep != null)
            Program.g_BuzzerAuth.Exit_Sleep_Enable = _chkBuzzerExitSleep.Checked;

        if (_chkBuzzerDistance!= null)
            Program.g_BuzzerAuth.Distance_Interval_Report_Enable = _chkBuzzerDistance.Checked;

        if (_chkBuzzerReboot != null)
            Program.g_BuzzerAuth.Device_Reboot_Enable = _chkBuzzerReboot.Checked;

        if (_chkBuzzerEnterGeoFence != null)
            Program.g_BuzzerAuth.Enter_Geo_Fence_Enable = _chkBuzzerEnterGeoFence.Checked;

        if (_chkBuzzerExitGeoFence != null)
            Program.g_BuzzerAuth.Exit_Geo_Fence_Enable = _chkBuzzerExitGeoFence.Checked;

        if (_chkBuzzerTowAlarm != null)
            Program.g_BuzzerAuth.Tow_Alarm_Enable = _chkBuzzerTowAlarm.Checked;

        if (_chkBuzzerLowExtPower != null)
            Program.g_BuzzerAuth.Low_External_Power_Enable = _chkBuzzerLowExtPower.Checked;

        if (_chkBuzzerExtPowerOn != null)
            Program.g_BuzzerAuth.External_Power_On_Enable = _chkBuzzerExtPowerOn.Checked;

        if (_chkBuzzerExtPowerOff != null)
            Program.g_BuzzerAuth.External_Power_Off_Enable = _chkBuzzerExtPowerOff.Checked;

        // The acceleration, RPM, parking, fatigue and coolant flags that follow have no _Enable
        // suffix, and each flag ending in _Back is a separate flag with its own checkbox rather
        // than a variant of its alarm.
        if (_chkBuzzerSlowDownAcc != null)
            Program.g_BuzzerAuth.Slow_Down_Acceleration_Alarm = _chkBuzzerSlowDownAcc.Checked;

        if (_chkBuzzerHardAcc != null)
            Program.g_BuzzerAuth.Hard_Acceleration_Alarm = _chkBuzzerHardAcc.Checked;

        if (_chkBuzzerEngineOverRPM != null)
            Program.g_BuzzerAuth.Engine_Over_Max_RPM = _chkBuzzerEngineOverRPM.Checked;

        if (_chkBuzzerEngineOverRPMBack != null)
            Program.g_BuzzerAuth.Engine_Over_Max_RPM_Back = _chkBuzzerEngineOverRPMBack.Checked;

        if (_chkBuzzerParkingNotTurnOff != null)
            Program.g_BuzzerAuth.Parking_Not_Turn_Off_Alarm = _chkBuzzerParkingNotTurnOff.Checked;

        if (_chkBuzzerParkingNotTurnOffBack != null)
            Program.g_BuzzerAuth.Parking_Not_Turn_Off_Alarm_Back = _chkBuzzerParkingNotTurnOffBack.Checked;

        if (_chkBuzzerFatigueDriving != null)
            Program.g_BuzzerAuth.Fatigue_Driving_Alarm = _chkBuzzerFatigueDriving.Checked;

        if (_chkBuzzerHeartbeat != null)
            Program.g_BuzzerAuth.Heartbeat_Report_Enable = _chkBuzzerHeartbeat.Checked;

        if (_chkBuzzerHeadingChange != null)
            Program.g_BuzzerAuth.Heading_Change_Report_Enable = _chkBuzzerHeadingChange.Checked;

        if (_chkBuzzerFatigueDrivingBack != null)
            Program.g_BuzzerAuth.Fatigue_Driving_Alarm_Back = _chkBuzzerFatigueDrivingBack.Checked;

        if (_chkBuzzerCoolantTemperature != null)
            Program.g_BuzzerAuth.Coolant_Temperature_Alarm = _chkBuzzerCoolantTemperature.Checked;

        if (_chkBuzzerSpeedingBack != null)
            Program.g_BuzzerAuth.Speeding_Alarm_Back = _chkBuzzerSpeedingBack.Checked;

        if (_chkBuzzerMaintenanceReminder != null)
            Program.g_BuzzerAuth.Maintenance_Reminder = _chkBuzzerMaintenanceReminder.Checked;

        if (_chkBuzzerGSMJamming != null)
            Program.g_BuzzerAuth.GSM_Jammed_Enable = _chkBuzzerGSMJamming.Checked;

        if (_chkBuzzerGSMNOJamming != null)
            Program.g_BuzzerAuth.GSM_No_Jamming_Enable = _chkBuzzerGSMNOJamming.Checked;

        if (_chkBuzzerPowerOff != null)
            Program.g_BuzzerAuth.Power_Off_Enable = _chkBuzzerPowerOff.Checked;

        if (_chkBuzzerInstall != null)
            Program.g_BuzzerAuth.Install = _chkBuzzerInstall.Checked;

        if (_chkBuzzerDropOff != null)
            Program.g_BuzzerAuth.DropOff = _chkBuzzerDropOff.Checked;

        if (_chkBuzzerStill != null)
            Program.g_BuzzerAuth.Still_Enable = _chkBuzzerStill.Checked;

        if (_chkBuzzerMove != null)
            Program.g_BuzzerAuth.Move_Enable = _chkBuzzerMove.Checked;

        if (_chkBuzzerTimeInterval != null)
            Program.g_BuzzerAuth.Time_Interval_Report_Enable = _chkBuzzerTimeInterval.Checked;

        if (_chkBuzzerFaultAlarm != null)
            Program.g_BuzzerAuth.Fault_Alarm = _chkBuzzerFaultAlarm.Checked;

        if (_chkBuzzerDiagnostic != null)
            Program.g_BuzzerAuth.Diagnostic_Alarm = _chkBuzzerDiagnostic.Checked;

        if (_chkBuzzerReadyState != null)
            Program.g_BuzzerAuth.Ready_State_Alarm = _chkBuzzerReadyState.Checked;

        // In the buzzer record the low fuel checkbox feeds only Low_Fuel_Alarm, while doSMSAuth
        // feeds both LowFuel and Low_Fuel_Alarm from its low fuel checkbox.
        if (_chkBuzzerLowFuel != null)
            Program.g_BuzzerAuth.Low_Fuel_Alarm = _chkBuzzerLowFuel.Checked;
        if (_chkBuzzerIgnitionOn != null)
            Program.g_BuzzerAuth.Ignition_On = _chkBuzzerIgnitionOn.Checked;

        if (_chkBuzzerIgnitionOff != null)
            Program.g_BuzzerAuth.Ignition_Off = _chkBuzzerIgnitionOff.Checked;

        if (_chkBuzzerStarting != null)
            Program.g_BuzzerAuth.Starting = _chkBuzzerStarting.Checked;

        // The stop checkbox feeds the Parking flag, the same pairing doSMSAuth uses for each phone
        // entry.
        if (_chkBuzzerStop != null)
            Program.g_BuzzerAuth.Parking = _chkBuzzerStop.Checked;

        if (_chkBuzzerArm != null)
            Program.g_BuzzerAuth.Arm = _chkBuzzerArm.Checked;

        if (_chkBuzzerDisarm != null)
            Program.g_BuzzerAuth.Disarm = _chkBuzzerDisarm.Checked;

        // The steal checkbox feeds Stealing, again matching the pairing in doSMSAuth.
        if (_chkBuzzerSteal != null)
            Program.g_BuzzerAuth.Stealing = _chkBuzzerSteal.Checked;
        }

        #region Write

        /// <summary>
        /// Refreshes g_BuzzerAuth from the form, converts it with AuthToOBD32Bytes, and passes the
        /// block for OFFSET_OBD_BUZZER_AUTH to checkAndSendCommand along with its own length. With
        /// sendnow false nothing more happens here, so something later must call
        /// sendCommandInBuffer, either directly or through another write with sendnow true.
        /// </summary>
        private void sendWriteBuzzerAuth(bool sendnow)
        {
            // doBuzzerAuth must run before the conversion, or the bytes would carry the record's
            // earlier contents instead of the current checkboxes.
            doBuzzerAuth();

            byte[] authBytes = Program.AuthToOBD32Bytes(Program.g_BuzzerAuth);
            // The length comes straight from the converter's array and is cast to ushort, so a
            // change in the converter's output size changes the written length with no edit here.
            checkAndSendCommand(
                (uint)GPSLog.SerialPort.EnumOffset.OFFSET_OBD_BUZZER_AUTH,
                authBytes,
                (ushort)authBytes.Length,
                GPSLog.SerialPort.EnumReadWrite.Write,
                GPSLog.SerialPort.EnumCommandType.WRITE_SETTINGS);

            // Only flushes when the caller asks; otherwise the command stays with
            // checkAndSendCommand until a later flush.
            if (sendnow)
                Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }

        /// <summary>
        /// Follows the same sequence for the photo record: doPhotoAuth refreshes g_PhotoAuth,
        /// AuthTo16Bytes converts it, and the block goes to OFFSET_PHOTO_AUTH.
        /// </summary>
        private void sendWritePhotoAuth(bool sendnow)
        {
            doPhotoAuth();
            // Uses the 16-byte converter, unlike the buzzer record, which goes through the 32-byte
            // one.
            byte[] authBytes = Program.AuthTo16Bytes(Program.g_PhotoAuth);
            checkAndSendCommand(
                (uint)GPSLog.SerialPort.EnumOffset.OFFSET_PHOTO_AUTH,
                authBytes,
                (ushort)authBytes.Length,
                GPSLog.SerialPort.EnumReadWrite.Write,
                GPSLog.SerialPort.EnumCommandType.WRITE_SETTINGS);

            if (sendnow)
                Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }

        /// <summary>
        /// Writes the GPRS record as two blocks: the 16-byte form at OFFSET_GPRS_AUTH, then the
        /// upper half of the 32-byte form at OFFSET_OBD_GPRS_AUTH. Both commands go through
        /// checkAndSendCommand before the optional flush, so with sendnow true a single
        /// sendCommandInBuffer call follows both.
        /// </summary>
        private void sendWriteGPRSAuth(bool sendnow)
        {
            // doGPRSAuth runs once, and both conversions below read the same refreshed g_GPRSAuth,
            // so the two blocks describe one consistent state.
            doGPRSAuth();
            byte[] authBytes = Program.AuthTo16Bytes(Program.g_GPRSAuth);
            checkAndSendCommand(
                (uint)GPSLog.SerialPort.EnumOffset.OFFSET_GPRS_AUTH,
                authBytes,
                (ushort)authBytes.Length,
                GPSLog.SerialPort.EnumReadWrite.Write,
                GPSLog.SerialPort.EnumCommandType.WRITE_SETTINGS);

            // The second block takes bytes 16 to 31 of the 32-byte form of the same GPRS record.
            // For example, byte 16 of the full array becomes byte 0 of the block written at
            // OFFSET_OBD_GPRS_AUTH.
            byte[] total = Program.AuthToOBD32Bytes(Program.g_GPRSAuth);
            // A new array is allocated rather than reusing the first block's array, so the bytes
            // already passed for OFFSET_GPRS_AUTH are not overwritten by the copy below.
            authBytes = new byte[16];
            // The 32-byte array must be at least 32 long, or Array.Copy throws before anything is
            // queued for OFFSET_OBD_GPRS_AUTH.
            Array.Copy(total, 16, authBytes, 0, 16);
            // This second write also carries a length of 16, the size of the array allocated
            // above.
            checkAndSendCommand(
                (uint)GPSLog.SerialPort.EnumOffset.OFFSET_OBD_GPRS_AUTH,
                authBytes,
                (ushort)authBytes.Length,
                GPSLog.SerialPort.EnumReadWrite.Write,
                GPSLog.SerialPort.EnumCommandType.WRITE_SETTINGS);

            if (sendnow)
                Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }

        /// <summary>
        /// Handles the GPRS write button by sending the buzzer block and then both GPRS blocks. The
        /// result is three checkAndSendCommand calls (buzzer, GPRS, OBD GPRS) followed by one
        /// sendCommandInBuffer call.
        /// </summary>
        private void btnWriteGPRSAuth_Click(object sender, EventArgs e)
        {
            // While _readingdata is true the click does nothing and queues no write, so the user
            // must click again once that flag clears.
            if (!_readingdata)
            {
                // Passing false defers the flush, so the buzzer command goes out in the same
                // sendCommandInBuffer call that the GPRS write makes on the next line.
                sendWriteBuzzerAuth(false);
                sendWriteGPRSAuth(true);
            }

        }
        #endregion Write

        /// <summary>
        /// Fills the five entries of g_SMSAuth, one for each phone number text box, then copies
        /// per-number checkbox states from the parallel checkbox arrays. Index i of each array
        /// belongs to entry i, so g_SMSAuth and every array read here need at least five elements.
        /// The arrays themselves are not null-checked, while a null element only skips that one
        /// flag.
        /// </summary>
        private void doSMSAuth()
        {
            // Phone numbers are copied exactly as typed, with no trimming or format check, so an
            // empty box gives an empty Phone_Number.
            Program.g_SMSAuth[0].Phone_Number = txtAuthPhone1.Text;
            Program.g_SMSAuth[1].Phone_Number = txtAuthPhone2.Text;
            Program.g_SMSAuth[2].Phone_Number = txtAuthPhone3.Text;
            Program.g_SMSAuth[3].Phone_Number = txtAuthPhone4.Text;
            Program.g_SMSAuth[4].Phone_Number = txtAuthPhone5.Text;
            
            // The bound of 5 is fixed and matches the five phone text boxes above, so adding a
            // sixth number means changing both.
            for (int i = 0; i < 5; ++i)
            {
                // A null element is skipped and leaves that flag at its earlier value; for
                // example, if _chkTowAlarm[3] is null, g_SMSAuth[3].Tow_Alarm_Enable is left
                // untouched.
                if (_chkTowAlarm[i] != null)
                Program.g_SMSAuth[i].Tow_Alarm_Enable = _chkTowAlarm[i].Checked;
                if (_chkInput2Active[i] != null)
                Program.g_SMSAuth[i].In2_Enable = _chkInput2Active[i].Checked;
                if (_chkInput3Active[i] != null)
                Program.g_SMSAuth[i].In3_Enable = _chkInput3Active[i].Checked;
                if (_chkInput4Active[i] != null)
                Program.g_SMSAuth[i].In4_Enable = _chkInput4Active[i].Checked;
                if (_chkInput5Active[i] != null)
                Program.g_SMSAuth[i].In5_Enable = _chkInput5Active[i].Checked;
                // Input 1 has only an inactive flag and a call flag in this loop, while active
                // flags start at input 2.
                if (_chkInput1Inactive[i] != null)
                    Program.g_SMSAuth[i].In1_Inac_Enable = _chkInput1Inactive[i].Checked;
                if (_chkInput2Inactive[i] != null)
                Program.g_SMSAuth[i].In2_Inac_Enable = _chkInput2Inactive[i].Checked;
                if (_chkInput3Inactive[i] != null)
                Program.g_SMSAuth[i].In3_Inac_Enable = _chkInput3Inactive[i].Checked;
                if (_chkInput4Inactive[i] != null)
                Program.g_SMSAuth[i].In4_Inac_Enable = _chkInput4Inactive[i].Checked;
                if (_chkInput5Inactive[i] != null)
                Program.g_SMSAuth[i].In5_Inac_Enable = _chkInput5Inactive[i].Checked;
                if (_chkLowBattery[i] != null)
                Program.g_SMSAuth[i].Low_Battery_Enable = _chkLowBattery[i].Checked;
                if (_chkLowExtPower[i] != null)
                Program.g_SMSAuth[i].Low_External_Power_Enable = _chkLowExtPower[i].Checked;
                if (_chkSpeeding[i] != null)
        Program.g_SMSAuth[i].Speeding_Enable = _chkSpeeding[i].Checked;
                if (_chkEnterGeoFence[i]!= null)
                Program.g_SMSAuth[i].Enter_Geo_Fence_Enable = _chkEnterGeoFence[i].Checked;
                if (_chkExitGeoFence[i]!= null)
                Program.g_SMSAuth[i].Exit_Geo_Fence_Enable = _chkExitGeoFence[i].Checked;
                if (_chkExtPowerOn[i] != null)
                Program.g_SMSAuth[i].External_Power_On_Enable = _chkExtPowerOn[i].Checked;
                if (_chkExtPowerOff[i] != null)
                Program.g_SMSAuth[i].External_Power_Off_Enable = _chkExtPowerOff[i].Checked;
                if (_chkDistance[i] != null)
                Program.g_SMSAuth[i].Distance_Interval_Report_Enable = _chkDistance[i].Checked;
                // As in the buzzer record, entering the GPS blind area maps to
                // No_GPS_Signal_Enable and leaving it maps to Get_GPS_Signal_Enable.
                if (_chkEnterGPSBlind[i] != null)
                Program.g_SMSAuth[i].No_GPS_Signal_Enable = _chkEnterGPSBlind[i].Checked;
                if (_chkExitGPSBlind[i] != null)
                Program.g_SMSAuth[i].Get_GPS_Signal_Enable = _chkExitGPSBlind[i].Checked;
                if (_chkEnterSleep[i] != null)
                Program.g_SMSAuth[i].Enter_Sleep_Enable = _chkEnterSleep[i].Checked;
                if (_chkExitSleep[i] != null)
                Program.g_SMSAuth[i].Exit_Sleep_Enable = _chkExitSleep[i].Checked;
                if (_chkGPSAntennaCut[i] != null)
                Program.g_SMSAuth[i].GPS_Antenna_Cut_Enable = _chkGPSAntennaCut[i].Checked;
                if (_chkCurrentLocation[i] != null)
                Program.g_SMSAuth[i].Current_Location_Report_Enable = _chkCurrentLocation[i].Checked;
                if (_chkReboot[i] != null)
                Program.g_SMSAuth[i].Device_Reboot_Enable = _chkReboot[i].Checked;
                if (_chkRejectIncomingCall[i] != null)
                Program.g_SMSAuth[i].Reject_Incoming_Call_Enable = _chkRejectIncomingCall[i].Checked;
                if (_chkSOSAlarm[i] != null)
                Program.g_SMSAuth[i].SOS_Enable = _chkSOSAlarm[i].Checked;
                if (_chkGSMJamming[i] != null)
                Program.g_SMSAuth[i].GSM_Jammed_Enable = _chkGSMJamming[i].Checked;
                if (_chkGSMNOJamming[i] != null)
                Program.g_SMSAuth[i].GSM_No_Jamming_Enable = _chkGSMNOJamming[i].Checked;
                if (_chkPowerOff[i] != null)
                Program.g_SMSAuth[i].Power_Off_Enable = _chkPowerOff[i].Checked;
                if (_chkInstall[i] != null)
                Program.g_SMSAuth[i].Install = _chkInstall[i].Checked;
                if (_chkDropOff[i] != null)
                Program.g_SMSAuth[i].DropOff = _chkDropOff[i].Checked;
                if (_chkStill[i] != null)
                Program.g_SMSAuth[i].Still_Enable = _chkStill[i].Checked;
                if (_chkMove[i]!= null)
                Program.g_SMSAuth[i].Move_Enable = _chkMove[i].Checked;
                if (_chkAutoListen_In[i] != null)
                    Program.g_SMSAuth[i].Listen_in_Enable = _chkAutoListen_In[i].Checked;
                if (_chkRFID[i] != null)
                    Program.g_SMSAuth[i].RFID_Enable = _chkRFID[i].Checked;
                if (_chkTimeInterval[i] != null)
                Program.g_SMSAuth[i].Time_Interval_Report_Enable = _chkTimeInterval[i].Checked;

                if (_chkTowAlarm[i] != null)
                Program.g_SMSAuth[i].Tow_Alarm_Enable = _chkTowAlarm[i].Checked;


                // The driving-time, speeding-duration, temperature and fuel flags that follow each
                // take their value from their own checkbox array, indexed by the same entry i.
                if (_chkTotalDrive10H[i] != null)
                    Program.g_SMSAuth[i].TotalDrive10H = _chkTotalDrive10H[i].Checked;
                if (_chkSpeeding30S[i] != null)
                    Program.g_SMSAuth[i].SpeedingOver30S = _chkSpeeding30S[i].Checked;
                if (_chkHighTemperature[i] != null)
                    Program.g_SMSAuth[i].HighTemperature = _chkHighTemperature[i].Checked;

                if (_chkLowTemperature[i]!= null)
                    Program.g_SMSAuth[i].LowTemperature = _chkLowTemperature[i].Checked;

                if (_chkHighFuel[i] != null)
                    Program.g_SMSAuth[i].HighFuel = _chkHighFuel[i].Checked;

                // _chkLowFuel feeds LowFuel here and Low_Fuel_Alarm further down, so when the
                // checkbox exists both flags of entry i end up with the same value.
                if (_chkLowFuel[i] != null)
                    Program.g_SMSAuth[i].LowFuel = _chkLowFuel[i].Checked;
                    
                if (_chkOilSteal[i] != null)
                    Program.g_SMSAuth[i].OilSteal = _chkOilSteal[i].Checked;

                 if (_chkArm[i] != null)
                Program.g_SMSAuth[i].Arm = _chkArm[i].Checked;


                if (_chkDisarm[i] != null)
                Program.g_SMSAuth[i].Disarm = _chkDisarm[i].Checked;


                if (_chkSteal[i] != null)
                Program.g_SMSAuth[i].Stealing = _chkSteal[i].Checked;


                // The SOS checkbox feeds In1_Call_Enable, while inputs 2 to 5 each get their call
                // flag from a separate press-to-call checkbox array.
                if (_chkCallWhenSOS[i] != null)
                Program.g_SMSAuth[i].In1_Call_Enable = _chkCallWhenSOS[i].Checked;
                if (_chkPressInput2ToCall[i] != null)
                Program.g_SMSAuth[i].In2_Call_Enable = _chkPressInput2ToCall[i].Checked;
                if (_chkPressInput3ToCall[i] != null)
                Program.g_SMSAuth[i].In3_Call_Enable = _chkPressInput3ToCall[i].Checked;
                if (_chkPressInput4ToCall[i] != null)
                Program.g_SMSAuth[i].In4_Call_Enable = _chkPressInput4ToCall[i].Checked;
                if (_chkPressInput5ToCall[i] != null)
                Program.g_SMSAuth[i].In5_Call_Enable = _chkPressInput5ToCall[i].Checked;
                if (_chkRejectIncomingCall[i]!= null)
                Program.g_SMSAuth[i].Reject_Incoming_Call_Enable = _chkRejectIncomingCall[i].Checked;
                if (_chkAutoAnswerCall[i] != null) 
                    Program.g_SMSAuth[i].Auto_Answer_Incoming_Call_Enable = _chkAutoAnswerCall[i].Checked;
                if (_chkCallForLocation[i] != null)
                    Program.g_SMSAuth[i].Report_Location_after_Calling_in_Enable = _chkCallForLocation[i].Checked;

                // The acceleration, RPM, parking, fatigue, coolant and speeding flags below use
                // the same names as in the buzzer record but are set per phone entry.
                if (_chkSlowDownAcc[i] != null)
                        Program.g_SMSAuth[i].Slow_Down_Acceleration_Alarm = _chkSlowDownAcc[i].Checked;

                if (_chkHardAcc[i] != null)
                        Program.g_SMSAuth[i].Hard_Acceleration_Alarm = _chkHardAcc[i].Checked;

                if (_chkEngineOverRPM[i] != null)
                    Program.g_SMSAuth[i].Engine_Over_Max_RPM = _chkEngineOverRPM[i].Checked;

                if (_chkEngineOverRPMBack[i] != null)
                    Program.g_SMSAuth[i].Engine_Over_Max_RPM_Back = _chkEngineOverRPMBack[i].Checked;

                if (_chkParkingNotTurnOff[i] != null)
                    Program.g_SMSAuth[i].Parking_Not_Turn_Off_Alarm = _chkParkingNotTurnOff[i].Checked;

                if (_chkParkingNotTurnOffBack[i] != null)
                    Program.g_SMSAuth[i].Parking_Not_Turn_Off_Alarm_Back = _chkParkingNotTurnOffBack[i].Checked;

                if (_chkFatigueDriving[i] != null)
                    Program.g_SMSAuth[i].Fatigue_Driving_Alarm = _chkFatigueDriving[i].Checked;

                if (_chkFatigueDrivingBack[i] != null)
                    Program.g_SMSAuth[i].Fatigue_Driving_Alarm_Back = _chkFatigueDrivingBack[i].Checked;

                if (_chkCoolantTemperature[i] != null)
                    Program.g_SMSAuth[i].Coolant_Temperature_Alarm = _chkCoolantTemperature[i].Checked;

                if (_chkSpeedingBack[i] != null)
                    Program.g_SMSAuth[i].Speeding_Alarm_Back = _chkSpeedingBack[i].Checked;

                if (_chkMaintenanceReminder[i] != null)
                    Program.g_SMSAuth[i].Maintenance_Reminder = _chkMaintenanceReminder[i].Checked;

                if (_chkFaultAlarm[i] != null)
                    Program.g_SMSAuth[i].Fault_Alarm = _chkFaultAlarm[i].Checked;

                if (_chkDiagnostic[i] != null)
                    Program.g_SMSAuth[i].Diagnostic_Alarm = _chkDiagnostic[i].Checked;

                if (_chkReadyState[i] != null)
                    Program.g_SMSAuth[i].Ready_State_Alarm = _chkReadyState[i].Checked;

                // This is the second flag fed by _chkLowFuel for entry i, matching the LowFuel
                // assignment above.
                if (_chkLowFuel[i] != null)
                    Program.g_SMSAuth[i].Low_Fuel_Alarm = _chkLowFuel[i].Checked;

                if (_chkIgnitionOn[i] != null)
                    Program.g_SMSAuth[i].Ignition_On = _chkIgnitionOn[i].Checked;

                if (_chkIgnitionOff[i] != null)
                    Program.g_SMSAuth[i].Ignition_Off = _chkIgnitionOff[i].Checked;

                if (_chkStarting[i] != null)
                    Program.g_SMSAuth[i].Starting = _chkStarting[i].Checked;

                // _chkStop feeds Parking, the same mapping doBuzzerAuth uses for the buzzer
                // record.
                if (_chkStop[i] != null)
                    Program.g_SMSAuth[i].Parking = _chkStop[i].Checked;

                if (_chkHeartbeat[i] != null)
                    Program.g_SMSAuth[i].Heartbeat_Report_Enable = _chkHeartbeat[i].Checked;

                // This is the last flag in the loop; doSMSAuth only updates g_SMSAuth in memory
                // and sends nothing itself.
                if (_chkHeadingChange[i] != null)
                    Program.g_SMSAuth[i].Heading_Change_Report_Enable = _chkHeadingChange[i].Checked;

            }

        }
      }
}
