/*
 * Holds process-wide configuration values as public static fields, grouped into classes by area:
 * user settings, system settings, LCD display, SOS alarm, shared display and startup switches,
 * two-wheeler, OBD and engine hours. None of these classes has instances or methods. Any code can
 * read or overwrite a field, so they act as shared global state, and readers see whatever was
 * assigned last. Fields with an initializer start at that value; the rest start at the C# default
 * of 0 or false.
 */
using System;
using System.Windows.Forms;


namespace GPSLog
{
	/// <summary>
	/// 用户设置类
	/// </summary>
	public class USER_SETTING
	{
		/// <summary>
		/// The channel is kept as the int value of the EnumChannel member rather than as the enum
		/// itself, so callers cast when comparing.
		/// </summary>
		public static int EX_CHANNEL = ((int)EnumChannel.WELL_COMM);

		public static bool MOTIONAL_STATE = true;
		public static bool GSENSOR_SWITCH = true;
		public static int MOVE_DISPLACEMENT = 60;
		public static int STILL_TIME = 600;

		public static byte SPEEDING_THRESHOLD_EXT = 0;
		public static bool LED_ON = true;
		public static bool SPEEDING_SUPPORT = false;
		public static bool BATTERY_LEVEL_SUPPORT = false;
		public static bool LED_SUPPORT = false;
		public static bool PIC_SUPPORT = false;
		public static bool RFID_SUPPORT = false;
		public static bool INNERBUZZER_SUPPORT = false;
		public static bool OBD_SUPPORT = false;
		public static bool BT_DIRECTION_FLAG = false;
		/// <summary>
		/// This holds a copy of DataStructure.minGSMDB taken when the class is first initialized.
		/// Later changes to minGSMDB do not reach this field.
		/// </summary>
		public static int MINIMUM_GSM_DB = DataStructure.minGSMDB;
		public static bool MINIMUM_SATELLITE_SUPPORT = false;

		public static bool BT_FLAG = false;

		/// <summary>
		/// A port value of 0 is the starting value for both servers until configuration assigns
		/// one.
		/// </summary>
		public static UInt32 GPRS_SERVER1_PORT = 0;
		public static UInt32 GPRS_SERVER2_PORT = 0;

		public static bool PoweredSleep_SMS = true;
		public static bool PoweredSleep_GPRS = true;

		public static bool Input1_SMS = false;
		public static bool Input1_GPRS = false;

		public static bool Sleep_SMS = false;
		public static bool Sleep_GPRS = false;

		public static int InnerBAT_THRESHOLD = 30;


        public static bool Intelligence_report = false;
        /// <summary>
        /// The speed and limit values are doubles starting at 0.00, and their on/off switches start
        /// false.
        /// </summary>
        public static double Intelligence_speed = 0.00;

        public static bool Overspeed_Limit_Timing_Upload = false;
        public static double Overspeed_Limit_Value = 0.00;
        public static int Overspeed_Limit_Interval = 0;
        public static int Daily_Mileage_Limit_Value = 0;
	}//USER_SETTING类结束

	/// <summary>
	/// 系统设置类
	/// </summary>
	public class SYSTEM_SETTING
	{
		public static uint CONTINUE_TE = 30;
		public static uint INTERVAL_TE = 5;

		public static uint INTERVAL_DIS = 150;
        public static int SPEED_FILTER_THRESHOLD = 5;


        public static uint LIGHT_CTRL_SPEED = 15;
		public static uint LIGHT_DELAY_ON = 1;
		public static uint LIGHT_DELAY_OFF = 30;

		public static bool FIT_SPEED_ENABLE = false;
		public static uint FIT_SPEED_THRESHOLD = 5;

		public static bool FRONT_SCREEN_SUPPORT = false;
		public static bool FORWARDED_GPS = false;

		public static uint GPRS_UP_TIME = 30;
		public static uint GPRS_RECON_TIME = 30;

		public static bool GEO_ALARM_PC = false;
		public static uint PC_ALAM_INTERVAL = 30;


		public static bool ON_OFF_BUT_TRIGGER = false;
		public static bool DTMF_ENABLE = false;
		public static bool FORBIDDEN_ENABLE = false;
		public static bool SERVER_XY_VERIFY = false;
		public static bool QUERY_PIC_ENABLE = false;
		public static bool BLIND_TO_SMS_ENABLE = false;
		public static uint uOdometerThreshold = 0;
		public static uint uWarningOillimt = 0;
		public static uint uFlameoutTime = 0; 
		public static uint uSwitchTime = 0;
		public static uint uSpeedGEOFence = 0;
		public static uint uTimeCounterMethod = 0;
		public static uint uBuzzerRing = 0;
		/// <summary>
		/// uSocketHBTime is a byte, so it only holds 0 to 255, unlike uHBTime, which is a uint.
		/// </summary>
		public static byte uSocketHBTime = 0;
		public static uint uHBTime = 0; 
		public static uint uRecoder = 0; 
		public static uint uStillDelayTime = 0;
		public static uint uSelectPower = 0; 
		public static uint uTimeMoveConstraint = 0;
		public static uint uDisToJam = 0; 
		/// <summary>
		/// The protocol and mode fields are single bytes starting at 0.
		/// </summary>
		public static byte IP_PROTOCOL = 0; 
		public static byte DATA_PROTOCOL = 0;
		public static byte AVL_MODE = 0;
		/// <summary>
		/// This field has no initializer, so it starts at 0.
		/// </summary>
		public static uint gprs_cycle_upload_time;

		public static bool DSC_ENABLE = false;
	}//SYSTEM_SETTING类结束

	/// <summary>
	/// 液晶屏设置类
	/// </summary>
	public class LCD_DISPLAY
	{
		public static bool DISPLAY_VOLTAGE_FLAG = false;
		public static bool DISPLAY_CSQ_FLAG = false;
		public static bool DISPLAY_SATE_FLAG = false;
	}//LCD_DISPLAY类结束

	/// <summary>
	/// SOS警报设置类
	/// </summary>
	public class SOS_ALARM
	{
		public static uint SOS_ALARM_INTERVAL = 45;
	}

	/// <summary>
	/// 统一设置类
	/// </summary>
	public class PUB_SETTING
	{
		/// <summary>
		/// 系统参数配置中的应用功能显示与否
		/// </summary>
		public static bool IsDisplayApp = true;

		/// <summary>
		/// 攀岩相关功能显示与否
		/// </summary>
		public static bool IsDisplayClimbMt = true;

		/// <summary>
		/// 程序启动时自动询问GPRS参数
		/// </summary>
		public static bool AutoAskGPRSCFG = false;

		/// <summary>
		/// 程序启动时询问高级功能配置信息
		/// </summary>
		public static bool IsAutoAskAdvancedFunctionCfg = false; 

		/// <summary>
		/// 应用程序系统参数配置中的汉显字符集设置部分
		/// </summary>
		public static bool IsDisplayCharSetGov = true;

		/// <summary>
		/// None of these PUB_SETTING values has an initializer, so each starts at 0.
		/// </summary>
		public static uint TAILLIGHT_MIRROR;
		public static uint TAILLIGHT_MIRROR_2;
		public static uint PureShake;
		public static uint ChipOutputFrequency;
		public static uint uHidePowerON_STILL_FORCE;
		public static uint UStopDrag;
		public static uint OBDUploadTime;
		public static uint GPRSQuickUploadingTime;
		public static uint ExmarkCount;
        public static uint UReserved;
	}

	/// <summary>
	/// 二轮车新加入的设置
	/// </summary>
	public class BIKE_SETTING
	{
		public static uint LIGHT_SW_THRESHOLD = 30;

	}

	/// <summary>
	/// OBD设置类
	/// </summary>
	public class OBD_SETTING
	{
		public static uint UPLOAD_DATA_TIME_INTERVAL = 0;
		public static uint WARNING_VALUE_THE_MILEAGE = 0;
		public static uint WARNING_EFFICIENCY = 0;
		public static uint ACC_KILL_TIMER_WORK = 0;
		/// <summary>
		/// This OBD field defaults to 6000; the other OBD fields start at 0.
		/// </summary>
		public static uint REASON_FOR_TROUBLE_CODE = 6000;
		public static uint FAULT_DOWNLOAD_DIAGNOSTICS = 0;
	}
    public class ENGINE_HOUR
    {
        public static uint ENGINEHOUR_UPLOAD_TIME_INTERVAL = 0;
        public static uint ENGINEHOUR_ALARM_THRESHOLD = 0;
        /// <summary>
        /// The alarm switch is stored as an int starting at 0, not as a bool like the switches in
        /// the other classes.
        /// </summary>
        public static int ENGINEHOUR_ALARM_SWITCH = 0;
    }
}
