/*
 * Holds the in-memory shapes the authorization form reads from and writes to the device: a
 * geofence record, and an event-authorization set whose named Boolean properties are thin views
 * over one 256-entry flag array indexed by event ID. Every named property goes through the
 * EnumOffset indexer, so a property and the raw Flags entry for the same event always agree. The
 * form fills the GPRS, buzzer and photo sets from read replies through Program.BytesToAuth, keeps
 * one SMS and one call set per phone number, and copies checkbox states into these objects before
 * a write. The two enums name the serial channel and the device models recognized from the
 * device-info reply.
 */
using System;
using GPSLog.SerialPort;

namespace GPSLog
{
    /// <summary>
    /// 数据结构
    /// </summary>
    public class DataStructure
    {
        /// <summary>
        /// 最小GSM信号强度的默认值
        /// </summary>
        public const int minGSMDB = 0;

        /// <summary>
        /// 电子围栏
        /// </summary>
        public class ClsGeoFence
        {
            /// <summary>
            /// Latitude and Longitude are printed by the form with six decimal places, e.g. 22.5
            /// shows as 22.500000.
            /// </summary>
            public double Latitude;
            public double Longitude;
            /// <summary>
            /// Radius is unsigned and shown in metres ('米') in the geofence row text, so 0 is
            /// accepted and displayed as 半径 0米.
            /// </summary>
            public UInt32 Radius;
            /// <summary>
            /// InAlarm and OutAlarm are shown as 开 when true and 关 when false, as the entry and
            /// exit alarm switches of the fence.
            /// </summary>
            public bool InAlarm;
            public bool OutAlarm;
            /// <summary>
            /// GeoFenceName starts as an empty string rather than null, so it can be concatenated
            /// or measured before a name is loaded; isUnicodeName is a separate flag and nothing in
            /// this class ties it to the string's content.
            /// </summary>
            public bool isUnicodeName;
            public string GeoFenceName = "";
            public bool inSetSMS;
            public bool inSetGPRS;
        }

        /// <summary>
        /// 事件授权: 一个标志对应一个系统事件, 标志n即事件0x4000 + n。
        /// GPRS、蜂鸣器、拍照授权和每个号码的短信、电话授权都用这个类。
        /// </summary>
        public class ClsAuth
        {
            /// <summary>
            /// 32字节授权的256个标志位, 下标 = 事件ID - 0x4000
            /// </summary>
            public readonly bool[] Flags = new bool[256];
            /// <summary>
            /// Defaults to an empty string; when SMS and call records are written it is
            /// ASCII-encoded into the first 16 bytes of an 80-byte record, anything past 16 bytes
            /// is dropped, and an empty number writes 16 zero bytes.
            /// </summary>
            public string Phone_Number = "";

            /// <summary>
            /// Converts an event ID into a Flags index by subtracting EEP2_SYSTEM_EVENT_DEFAULT, so
            /// an ID three above that base reads and writes Flags[3]. IDs below the base, or 256 or
            /// more above it, fall outside the array and throw IndexOutOfRangeException in both get
            /// and set.
            /// </summary>
            public bool this[EnumOffset eventId]
            {
                get { return Flags[(int)eventId - (int)EnumOffset.EEP2_SYSTEM_EVENT_DEFAULT]; }
                set { Flags[(int)eventId - (int)EnumOffset.EEP2_SYSTEM_EVENT_DEFAULT] = value; }
            }

            /// <summary>
            /// SOS_Enable is the input-1-active flag (IN1_H); there is no separate In1_Enable, so
            /// SOS and input 1 going active share one authorization bit.
            /// </summary>
            public bool SOS_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN1_H]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN1_H] = value; } }
            public bool In2_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN2_H]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN2_H] = value; } }
            public bool In3_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN3_H]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN3_H] = value; } }
            public bool In4_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN4_H]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN4_H] = value; } }
            public bool In5_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN5_H]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN5_H] = value; } }
            /// <summary>
            /// The _Inac_ properties map to the _L events, the counterparts of the _H events behind
            /// In2_Enable to In5_Enable, so each input has separate flags for its two transitions.
            /// </summary>
            public bool In1_Inac_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN1_L]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN1_L] = value; } }
            public bool In2_Inac_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN2_L]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN2_L] = value; } }
            public bool In3_Inac_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN3_L]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN3_L] = value; } }
            public bool In4_Inac_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN4_L]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN4_L] = value; } }
            public bool In5_Inac_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN5_L]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN5_L] = value; } }
            public bool Low_Battery_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_LOW_BATT]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_LOW_BATT] = value; } }
            public bool Low_External_Power_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_LOW_EXT_POWER]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_LOW_EXT_POWER] = value; } }
            public bool Speeding_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_OVER_SPEED]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_OVER_SPEED] = value; } }
            public bool Enter_Geo_Fence_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_ENTER_GEO]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_ENTER_GEO] = value; } }
            public bool Exit_Geo_Fence_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_GEO]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_GEO] = value; } }
            public bool External_Power_On_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_POWER_ON_EXT]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_POWER_ON_EXT] = value; } }
            public bool External_Power_Off_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_POWER_OFF_EXT]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_POWER_OFF_EXT] = value; } }
            /// <summary>
            /// No_GPS_Signal_Enable maps to GPS_NO_FIX and Get_GPS_Signal_Enable to GPS_FIX; the
            /// property names do not match the event names, so trace a flag by its EnumOffset
            /// member.
            /// </summary>
            public bool No_GPS_Signal_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_GPS_NO_FIX]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_GPS_NO_FIX] = value; } }
            public bool Get_GPS_Signal_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_GPS_FIX]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_GPS_FIX] = value; } }
            public bool Enter_Sleep_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_ENTER_SLEEP]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_ENTER_SLEEP] = value; } }
            public bool Exit_Sleep_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_SLEEP]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_SLEEP] = value; } }
            public bool GPS_Antenna_Cut_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_ANTENNA_CUT]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_ANTENNA_CUT] = value; } }
            public bool Device_Reboot_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_REBOOT]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_REBOOT] = value; } }
            public bool Heartbeat_Report_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_HEARTBEAT_REPORT]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_HEARTBEAT_REPORT] = value; } }
            public bool Heading_Change_Report_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_HEADING_CHANGE]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_HEADING_CHANGE] = value; } }
            public bool Distance_Interval_Report_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_DISTANCE_TRACK]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_DISTANCE_TRACK] = value; } }
            public bool Current_Location_Report_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_CURRENT_LOCATION]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_CURRENT_LOCATION] = value; } }
            public bool Time_Interval_Report_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_TIME_TRACK]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_TIME_TRACK] = value; } }
            public bool Tow_Alarm_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_TOW_CAR]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_TOW_CAR] = value; } }
            public bool RFID_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_RFID]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_RFID] = value; } }
            public bool Power_Off_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_POWER_OFF]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_POWER_OFF] = value; } }
            public bool Still_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_STILL]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_STILL] = value; } }
            public bool Move_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_MOVE]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_MOVE] = value; } }
            public bool GSM_Jammed_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_GSM_JAMMED]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_GSM_JAMMED] = value; } }
            public bool GSM_No_Jamming_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_GSM_NO_JAMMING]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_GSM_NO_JAMMING] = value; } }
            public bool TotalDrive10H { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_TOTAL_DRIVING_10H]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_TOTAL_DRIVING_10H] = value; } }
            public bool SpeedingOver30S { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_SPEEDING_30S]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_SPEEDING_30S] = value; } }
            public bool HighTemperature { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_HIGH_TEMPERATURE]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_HIGH_TEMPERATURE] = value; } }
            public bool LowTemperature { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_LOW_TEMPERATURE]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_LOW_TEMPERATURE] = value; } }
            public bool HighFuel { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_HIGH_FUEL]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_HIGH_FUEL] = value; } }
            /// <summary>
            /// LowFuel (LOW_FUEL) and Low_Fuel_Alarm (FUEL_LOW) below are two different event flags
            /// with similar names; for TC68CN and TC68EN the form sets both from one low-fuel
            /// checkbox.
            /// </summary>
            public bool LowFuel { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_LOW_FUEL]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_LOW_FUEL] = value; } }
            public bool Low_Fuel_Alarm { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_FUEL_LOW]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_FUEL_LOW] = value; } }
            public bool OilSteal { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_STEALING_FUEL]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_STEALING_FUEL] = value; } }
            public bool Arm { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_ARMED]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_ARMED] = value; } }
            public bool Disarm { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_DISARM]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_DISARM] = value; } }
            public bool Stealing { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_CAR_THEFT_SNATCHING]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_CAR_THEFT_SNATCHING] = value; } }
            public bool Install { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_INSTALL]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_INSTALL] = value; } }
            public bool DropOff { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_DROP_OFF]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_DROP_OFF] = value; } }
            /// <summary>
            /// Each _Call_ property flips only its own bit in Flags; which ClsAuth instance holds
            /// the bit decides whether it is a GPRS, buzzer, photo, SMS or call authorization.
            /// </summary>
            public bool In1_Call_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN1_CALL]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN1_CALL] = value; } }
            public bool In2_Call_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN2_CALL]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN2_CALL] = value; } }
            public bool In3_Call_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN3_CALL]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN3_CALL] = value; } }
            public bool In4_Call_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN4_CALL]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN4_CALL] = value; } }
            public bool In5_Call_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IN5_CALL]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IN5_CALL] = value; } }
            public bool Reject_Incoming_Call_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_REFUSE_ANSWER_RING]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_REFUSE_ANSWER_RING] = value; } }
            public bool Auto_Answer_Incoming_Call_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_AUTO_ANSWER_RING]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_AUTO_ANSWER_RING] = value; } }
            public bool Report_Location_after_Calling_in_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_RING_REP_SMS]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_RING_REP_SMS] = value; } }
            public bool Listen_in_Enable { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_MONITOR_RING]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_MONITOR_RING] = value; } }
            /// <summary>
            /// Slow_Down_Acceleration_Alarm maps to SPEED_DOWN and Hard_Acceleration_Alarm to
            /// SPEED_UP.
            /// </summary>
            public bool Slow_Down_Acceleration_Alarm { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_SPEED_DOWN]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_SPEED_DOWN] = value; } }
            public bool Hard_Acceleration_Alarm { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_SPEED_UP]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_SPEED_UP] = value; } }
            /// <summary>
            /// The _Back properties in these pairs map to EXIT_ events, e.g. Engine_Over_Max_RPM
            /// uses ENGINE_RPM_OVER and Engine_Over_Max_RPM_Back uses EXIT_ENGINE_RPM_OVER, so
            /// enter and exit of a condition are authorized separately.
            /// </summary>
            public bool Engine_Over_Max_RPM { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_ENGINE_RPM_OVER]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_ENGINE_RPM_OVER] = value; } }
            public bool Engine_Over_Max_RPM_Back { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_ENGINE_RPM_OVER]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_ENGINE_RPM_OVER] = value; } }
            public bool Parking_Not_Turn_Off_Alarm { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_STOP_IGNIT_NOT_OFF]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_STOP_IGNIT_NOT_OFF] = value; } }
            public bool Parking_Not_Turn_Off_Alarm_Back { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_STOP_IGNIT_NOT_OFF]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_STOP_IGNIT_NOT_OFF] = value; } }
            public bool Fatigue_Driving_Alarm { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_TIED_DRIVING]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_TIED_DRIVING] = value; } }
            public bool Fatigue_Driving_Alarm_Back { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_TIED_DRIVING]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_TIED_DRIVING] = value; } }
            public bool Coolant_Temperature_Alarm { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_ENGINE_TEMP_OVER]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_ENGINE_TEMP_OVER] = value; } }
            /// <summary>
            /// Speeding_Alarm_Back is the exit counterpart of Speeding_Enable, mapping to
            /// EXIT_OVER_SPEED against OVER_SPEED.
            /// </summary>
            public bool Speeding_Alarm_Back { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_OVER_SPEED]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_EXIT_OVER_SPEED] = value; } }
            public bool Maintenance_Reminder { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_MAINTAIN]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_MAINTAIN] = value; } }
            public bool Fault_Alarm { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_FAULT_CODE]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_FAULT_CODE] = value; } }
            /// <summary>
            /// Ready_State_Alarm maps to STATUS_Error and Diagnostic_Alarm to HEALTH_CHECK, another
            /// place where property and event names differ.
            /// </summary>
            public bool Ready_State_Alarm { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_STATUS_Error]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_STATUS_Error] = value; } }
            public bool Diagnostic_Alarm { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_HEALTH_CHECK]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_HEALTH_CHECK] = value; } }
            public bool Ignition_On { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IGNITION_ON]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IGNITION_ON] = value; } }
            public bool Ignition_Off { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_IGNITION_OFF]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_IGNITION_OFF] = value; } }
            public bool Starting { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_START]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_START] = value; } }
            /// <summary>
            /// Parking maps to EEP2_SYSTEM_EVENT_STOP, paired with Starting on EVENT_START; the
            /// form's stop checkbox writes this flag.
            /// </summary>
            public bool Parking { get { return this[EnumOffset.EEP2_SYSTEM_EVENT_STOP]; } set { this[EnumOffset.EEP2_SYSTEM_EVENT_STOP] = value; } }
        }
    }

    /// <summary>
    /// Has one member, WELL_COMM, whose value is 0 as the first implicit member, so a
    /// default-initialized EnumChannel is WELL_COMM.
    /// </summary>
    public enum EnumChannel
    {
        WELL_COMM
    }

    /// <summary>
    /// 终端型号, 由读设备信息得到的型号名解析
    /// </summary>
    public enum EnumDeviceTypeForMM
    {
        /// <summary>
        /// Values start at 1, so 0 names no model: Enum.TryParse in the device-info reply handler
        /// sets g_devicetype to 0 when the model string matches neither name, and code testing for
        /// TC68CN or TC68EN then skips its model-specific branch. Parsing is case-sensitive, and a
        /// numeric string such as "2" also parses.
        /// </summary>
        TC68CN = 1,
        TC68EN = 2
    }
}
