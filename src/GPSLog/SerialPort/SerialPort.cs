#region Using directives
using System.IO.Ports;
#endregion

namespace GPSLog.SerialPort
{
    /// <summary>
    /// Selects how a transfer is framed and how its reply is parsed: plain read or write at an
    /// offset, device info, a command with no payload, or one of the log, fault and speed-log
    /// reads.
    /// </summary>
    public enum EnumReadWrite
    {
        Read,
        Write,
        ReadDeviceInfo,
        CommandWithOutData,
        ReadLogData,
        ReadOBDProblem,
        ReadSpeedLog
    }
    /// <summary>
    /// Sub-step of a log read; Nothing marks that no log command is pending.
    /// </summary>
    public enum EnumReadLogCommand
    {
        Nothing,
        ReadCount,
        ReadIMEI,
        ReadData,
        FormatData
    }

    /// <summary>
    /// Explicit values because the protocol is stored or compared as a number; MVT600 is -1, so
    /// code that treats the value as an index or bound must handle a negative case.
    /// </summary>
    public enum EnumProtocolType
    {
        MVT600 = -1,
        MT90T1=0,
        OBD=1,
        Meiligao = 2,
    }

    /// <summary>
    /// Device memory addresses. Values below 8192 are byte offsets into the first memory area; from
    /// 0x2800 up they are setting IDs in the second area. Members are not in address order, so
    /// adding one means checking the whole list for a clash rather than only its neighbours.
    /// </summary>
    public enum EnumOffset
    {
        /// <summary>
        /// Lies inside the GPRS block that starts at 0, so a write covering that block can also
        /// overwrite the IMEI bytes.
        /// </summary>
        OFFSET_DEVICE_IMEI =103,
        OFFSET_GPRS = 0,
        /// <summary>
        /// The byte just before this block, 255, is used by the listening-phone enable flag, so the
        /// GPRS block ends at 254 and anything that writes it must not spill over.
        /// </summary>
        OFFSET_GEOFENCE = 256,  // 255 OFFSET_LISTENING_PHONE_EN
        OFFSET_AUTH = 384,          // pass word
        OFFSET_LISTENING_PHONE_PART = 512,
        OFFSET_DISTANCE_PHONE_PART = 608,   //监听手机
        OFFSET_MAIN = 640,
        OFFSET_DISTANCE_INTERVAL = 652,
        /// <summary>
        /// Declared after these members but sits at 701, above IGNITION_CHECK at 696, PACKAGE at
        /// 697 and EEP_VER at 698, so order in the source is not address order.
        /// </summary>
        OFFSET_EXT_SETTINGS = 701,  //external settings
        OFFSET_IGNITION_CHECK = 696,
        OFFSET_PACKAGE = 697,
        OFFSET_EEP_VER = 698,

        OFFSET_GPRS_EVENT_RELIABLE_EN = 685,    //GPRS事件数据确认
        GPRS_INT_ROAMING = 704,
        GPRS_INT_ROAMING_ACC_OFF = 706,

        //extern input
        OFFSET_INPUTRIGGERMODEL = 729,   //外部输入功能模式选择

        OFFSET_SMS = 768,
        /// <summary>
        /// Byte 786, two bytes further on, holds the SMS track number, so a field written here must
        /// stay within two bytes.
        /// </summary>
        OFFSET_SMS_TIME_NO = 784,       // 786 sms track no
        /// <summary>
        /// The gaps between the SMS string parts are larger than the lengths noted, so each part
        /// must be written at its own offset and cannot be joined into one block.
        /// </summary>
        OFFSET_SMSSTRING_PART1 = 832,   //length is 16
        OFFSET_SMSSTRING_PART2 = 1024,  // length is 16
        OFFSET_SMSSTRING_PART3 = 1280,  // length is 30
        /// <summary>
        /// At 256 bytes, part 4 runs from 1616 to 1871, ending just before OFFSET_PHOTO_AUTH at
        /// 1872; a longer write would overwrite it.
        /// </summary>
        OFFSET_SMSSTRING_PART4 = 1616,  // length is 256 obd

        /// <summary>
        /// Sits between PART1 at 832 and PART2 at 1024. PART1 is 16 bytes, 832 to 847, so it does
        /// not overlap this offset.
        /// </summary>
        OFFSET_GPRS_AUTH = 816,   //绑定异常短信命令
        OFFSET_PHOTO_AUTH =1872,

        OFFSET_SMSUNICODESTRING_PART1 = 1888,  // length is 16
        OFFSET_SMSUNICODESTRING_PART2 = 2048,  // length is 256
        /// <summary>
        /// With PART2 at 2048 being 256 bytes, it ends at 2303, one byte before this part.
        /// </summary>
        OFFSET_SMSUNICODESTRING_PART3 = 2304,  // length is 30
        OFFSET_SMSUNICODESTRING_PART4 = 2560,  // length is 256


        OFFSET_TRACKERNAME =2825,

        OFFSET_OBD = 4096,
        OFFSET_OBD_GPRS_AUTH = 4128,
        OFFSET_OBD_SMS_AUTH = 4144,
        OFFSET_OBD_BUZZER_AUTH = 4272,
        OFFSET_OBD_STRING = 4608, //obd用到了这里
        OFFSET_OBD_CN_STRING =5088,//中国地区

        /// <summary>
        /// Reads the whole ID table of the second memory area; the single ID list follows from
        /// 8193.
        /// </summary>
        OFFSET_READ_EEP2ALLID =8192,
        OFFSET_READ_EEP2IDLIST =8193,   // from 8193

        //EEP2-APP信息
        EEP2_GPRS_LINK_MODE = 0x2800,
        EEP2_GPRS_APN = 0x2801,
        EEP2_GPRS_APN_USER_NAME = 0x2802,
        EEP2_GPRS_APN_USER_PASSWORD = 0x2803,

        EEP2_GPRS_INTERVAL_ON_ENGINE = 0x2804,
        EEP2_GPRS_INTERVAL_OFF_ENGINE = 0x2805,

        EEP2_GPRS_SERVER_DNS = 0x2806,
        EEP2_GPRS_SERVER_IP1 = 0x2807,
        EEP2_GPRS_SERVER_PORT1 = 0x2808,
        EEP2_GPRS_SERVER_IP2 = 0x2809,
        EEP2_GPRS_SERVER_PORT2 = 0x280A,
        EEP2_GPRS_TIMEZONE = 0x280B,

        EEP2_GPRS_EVENT_RELIABLE_EN = 0x280C,   //GPRS事件数据确认

        EEP2_GPRS_INTERVAL_ON_ENGINE_ROAMING = 0x280D,
        EEP2_GPRS_INTERVAL_OFF_ENGINE_ROAMING = 0x280E,

        EEP2_TRACKER_IMEI = 0x3000,
        EEP2_SYS_SERIAL_NO = 0x3001,
        EEP2_SYS_DEVICE_NAME = 0x3002,
        EEP2_DISTANCE_REPORT = 0x3003,
        EEP2_DIRECTION_REPORT = 0x3004,
        EEP2_OVER_SPEED = 0x3005,
        EEP2_EXT_DC_LOW_WARNING = 0x3006,
        EEP2_HEART_BEAT_INTERVAL = 0x3007,
        EEP2_GPS_LOG_SECOND = 0x3008,

        EEP2_VIBRATE_SENSITIVITY_SLEEP = 0x3009,
        EEP2_VIBRATE_SENSITIVITY_nSLEEP = 0x300A,
        EEP2_VIBRATE_SENSITIVITY_TOW_SEC = 0x300B,

        EEP2_GPS_ON_TIME = 0x300C,
        EEP2_GPS_OFF_TIME = 0x300D,
        EEP2_BATT_LOW_WARNING = 0x300E,

        EEP2_SYS_SLEEP_GPS_MODE = 0x300F,
        EEP2_SYS_SLEEP_MODE=0x3010,

        EEP2_LED_OFF_WORKING = 0x3011,
        EEP2_BZ_OFF_INCOMING = 0x3012,
        EEP2_SYS_DISARM = 0x3013, //撤防模式下自动生成日志

        EEP2_GPS_INFO_PROCESS_MODE = 0x3014,

        /// <summary>
        /// Chooses between the 850/900 and 1800/1900 MHz band pairs.
        /// </summary>
        EEP2_SYS_GSM_BAND =0x3015, //850/900 MHZ or 1800/1900 MH

        EEP2_LSI35_SHAKE_WAKEUP_EN = 0x3016,
        EEP2_TRACKER_USER_PASSWORD = 0x3017,

        EEP2_SMS_TRACK_NO=0x3018,
        EEP2_SMS_TRACK_INTERVAL_TIME=0x3019,

        EEP2_SYS_WORK_MODE=0x301A,
        EEP2_SYS_WORK_TIME=0x301B,

        EEP2_SMS_INFO_FORMAT= 0x301C,

        EEP2_SYS_MACHINE_CODE= 0x301D,
        EEP2_SYS_LANGUAGE_CODE= 0x301E,

        EEP2_SYS_APP_VER= 0x301F,
        EEP2_SYS_BOOT_VER= 0x3020,

        EEP2_MCU_TX_RX_BUFFER = 0x3021,
        EEP2_MCU_TX_RX_BPS = 0x3022,

        EEP2_GSM_OWN_NUMBER = 0x3023,
        EEP2_GSM_SIM_ICCID = 0x3024,

        EEP2_VKEY_GPS_LOG_DIS=0x3030,
        EEP2_VKEY_GPRS_DIS=0x3031,

        EEP2_SYS_AGPS_ON=0x3034,

        //geo-fence
        EEP2_GEO_FENCE_01 = 0x3100,
        EEP2_GEO_FENCE_02 = 0x3101,
        EEP2_GEO_FENCE_03 = 0x3102,
        EEP2_GEO_FENCE_04 = 0x3103,
        EEP2_GEO_FENCE_05 = 0x3104,
        EEP2_GEO_FENCE_06 = 0x3105,
        EEP2_GEO_FENCE_07 = 0x3106,
        EEP2_GEO_FENCE_08 = 0x3107,

        /// <summary>
        /// Fence IDs run in sequence from 0x3100, so fence n is 0x3100 + n - 1; for example fence
        /// 99 is 0x3100 + 98 = 0x3163. Fences 9 to 98 have no member here and must be worked out
        /// this way.
        /// </summary>
        EEP2_GEO_FENCE_99 = 0x3163,

        //system and custom event
        EEP2_SYSTEM_EVENT_DEFAULT = 0x4000,	//保留

        /// <summary>
        /// Input events come in a high set and a low set: input n high is 0x4000 + n and input n
        /// low is 0x4008 + n, so IN3_L is 0x400B.
        /// </summary>
        EEP2_SYSTEM_EVENT_IN1_H = 0x4001,
        EEP2_SYSTEM_EVENT_IN2_H = 0x4002,
        EEP2_SYSTEM_EVENT_IN3_H = 0x4003,
        EEP2_SYSTEM_EVENT_IN4_H = 0x4004,
        EEP2_SYSTEM_EVENT_IN5_H = 0x4005,
        EEP2_SYSTEM_EVENT_IN6_H = 0x4006,
        EEP2_SYSTEM_EVENT_IN7_H = 0x4007,
        EEP2_SYSTEM_EVENT_IN8_H = 0x4008,

        EEP2_SYSTEM_EVENT_IN1_L = 0x4009,
        EEP2_SYSTEM_EVENT_IN2_L = 0x400A,
        EEP2_SYSTEM_EVENT_IN3_L = 0x400B,
        EEP2_SYSTEM_EVENT_IN4_L = 0x400C,
        EEP2_SYSTEM_EVENT_IN5_L = 0x400D,
        EEP2_SYSTEM_EVENT_IN6_L = 0x400E,
        EEP2_SYSTEM_EVENT_IN7_L = 0x400F,
        EEP2_SYSTEM_EVENT_IN8_L = 0x4010,

        EEP2_SYSTEM_EVENT_LOW_BATT = 0x4011,	//电池低电量事件
        EEP2_SYSTEM_EVENT_LOW_EXT_POWER = 0x4012,	//外部主电源低电压事件

        EEP2_SYSTEM_EVENT_OVER_SPEED = 0x4013,	//超速产生的事件
        EEP2_SYSTEM_EVENT_ENTER_GEO = 0x4014,	//进GEO输出事件
        EEP2_SYSTEM_EVENT_EXIT_GEO = 0x4015,	//出GEO输出事件
        EEP2_SYSTEM_EVENT_POWER_ON_EXT = 0x4016,	//外电接通事件
        EEP2_SYSTEM_EVENT_POWER_OFF_EXT = 0x4017,	//外电切断事件
        EEP2_SYSTEM_EVENT_GPS_NO_FIX = 0x4018,	//GPS锁定事件
        EEP2_SYSTEM_EVENT_GPS_FIX = 0x4019,	//GPS开启事件
        EEP2_SYSTEM_EVENT_ENTER_SLEEP = 0x401A,	//休眠事件
        EEP2_SYSTEM_EVENT_EXIT_SLEEP = 0x401B,	//休眠退出事件
        EEP2_SYSTEM_EVENT_ANTENNA_CUT = 0x401C,	//天线剪断

        EEP2_SYSTEM_EVENT_REBOOT = 0x401D,	//重启
        EEP2_SYSTEM_EVENT_IMPACT = 0x401E,	//震动定时定位产生事件
        EEP2_SYSTEM_EVENT_HEARTBEAT_REPORT = 0x401F, //心跳发送事件
        EEP2_SYSTEM_EVENT_HEADING_CHANGE = 0x4020,	//角度改变产生事件
        EEP2_SYSTEM_EVENT_DISTANCE_TRACK = 0x4021,	//距离变化产生事件
        EEP2_SYSTEM_EVENT_CURRENT_LOCATION = 0x4022,
        EEP2_SYSTEM_EVENT_TIME_TRACK = 0x4023,	//定时跟踪
        EEP2_SYSTEM_EVENT_TOW_CAR = 0x4024,		//拖车

        EEP2_SYSTEM_EVENT_RFID= 0x4025,			//psp rfid middleware 2013-7
        EEP2_SYSTEM_EVENT_GET_ADDR = 0x4026,		//get address
        EEP2_SYSTEM_EVENT_PIC_NAME = 0x4027,		//send pic name
        EEP2_SYSTEM_EVENT_POWER_OFF = 0x4028,	//关机指令

        /// <summary>
        /// Numbered above the 0x4029 to 0x404F range that follows, so event IDs are not in source
        /// order.
        /// </summary>
        EEP2_SYSTEM_EVENT_INSTALL = 0x4050,     //拆装

        EEP2_SYSTEM_EVENT_DROP_OFF = 0x4051,     //GPS截断

        EEP2_SYSTEM_EVENT_STILL =	0x4029,	//静止事件
        EEP2_SYSTEM_EVENT_MOVE = 0x402A,		//移动事件
        EEP2_SYSTEM_EVENT_STOP_TIMEOUT = 0x402B,	//停车超时事件

        EEP2_SYSTEM_EVENT_GSM_JAMMED = 0x402C,//GSM jaming locator
        EEP2_SYSTEM_EVENT_SUDDEN_DECELERATION = 0x402D,	//急减速
        EEP2_SYSTEM_EVENT_Custom2 = 0x402E,	//保留	//custom event2
        EEP2_SYSTEM_EVENT_DRIVER_FATIGUE = 0x402F,		//驾驶疲劳
        EEP2_SYSTEM_EVENT_TOTAL_DRIVING_10H = 0x4030,	//累计驾驶10小时
        EEP2_SYSTEM_EVENT_SPEEDING_30S = 0x4031,	//超速30秒
        EEP2_SYSTEM_EVENT_HIGH_TEMPERATURE = 0x4032,	//高温
        EEP2_SYSTEM_EVENT_LOW_TEMPERATURE = 0x4033,		//低温
        EEP2_SYSTEM_EVENT_HIGH_FUEL = 0x4034,		//油量达到
        EEP2_SYSTEM_EVENT_LOW_FUEL = 0x4035,		//油量偏低
        EEP2_SYSTEM_EVENT_STEALING_FUEL = 0x4036,	//瀑油
        EEP2_SYSTEM_EVENT_METHANE_SUPERSCALAR = 0x4037, //沼气超标//methane superscalar
        EEP2_SYSTEM_EVENT_ARMED = 0x4038,		//设防
        EEP2_SYSTEM_EVENT_DISARM = 0x4039,	//撤防
        EEP2_SYSTEM_EVENT_CAR_THEFT_SNATCHING = 0x403A,	// 进入强制报警状态
        EEP2_SYSTEM_EVENT_RES59 = 0x403B,	//保留
        EEP2_SYSTEM_EVENT_RES60 = 0x403C,
        EEP2_SYSTEM_EVENT_RES61 = 0x403D,
        EEP2_SYSTEM_EVENT_RES62 = 0x403E,
        EEP2_SYSTEM_EVENT_GSM_NO_JAMMING = 0x403F,	//GSM止工结束//GSM jaming locator on line again
        EEP2_SYSTEM_EVENT_RES64 = 0x4040,

        EEP2_SYSTEM_EVENT_IN1_CALL = 0x4041, //Vehicle Condictions enter for accOff >= DC4s and Doorlock
        EEP2_SYSTEM_EVENT_IN2_CALL = 0x4042, //Vehicle theft condition detected
        EEP2_SYSTEM_EVENT_IN3_CALL = 0x4043, //after panic reaction,all the movement has been detected
        EEP2_SYSTEM_EVENT_IN4_CALL = 0x4044, //three seconds shock detected
        EEP2_SYSTEM_EVENT_IN5_CALL = 0x4045, //done search towing falicities

        EEP2_SYSTEM_EVENT_REFUSE_ANSWER_RING = 0x4046, //Auto turn off Monitor and speak when refuse answering incoming call
        EEP2_SYSTEM_EVENT_RING_REP_SMS = 0x4047, //report message once incoming call is dialed.
        EEP2_SYSTEM_EVENT_AUTO_ANSWER_RING = 0x4048, //Start to listen to car while receiving incoming call automatically
        EEP2_SYSTEM_EVENT_MONITOR_RING = 0x4049, //refuse to receive incoming call if turning on
        EEP2_SYSTEM_EVENT_CALL_TOUCH_ON_GPRS = 0x404A, //while receive calling, start listening and connect to internet.The SMS will be accepted between 22:00~7:00 if set

        EEP2_SYSTEM_EVENT_FALL = 0x404F, // fall

        //obd system and custom event
        EEP2_SYSTEM_EVENT_SPEED_DOWN = 0x4081,	//减速度报警
        EEP2_SYSTEM_EVENT_SPEED_UP = 0x4082,		//加速度报警
        EEP2_SYSTEM_EVENT_ENGINE_RPM_OVER = 0x4083,	//发动机超转进入
        EEP2_SYSTEM_EVENT_EXIT_ENGINE_RPM_OVER = 0x4084,//发动机超转退出
        EEP2_SYSTEM_EVENT_STOP_IGNIT_NOT_OFF = 0x4085,//停车不熄火进入
        EEP2_SYSTEM_EVENT_EXIT_STOP_IGNIT_NOT_OFF = 0x4086,//停车不熄火退出
        EEP2_SYSTEM_EVENT_TIED_DRIVING = 0x4087,		//疲劳驾驶报警进入
        EEP2_SYSTEM_EVENT_EXIT_TIED_DRIVING = 0x4088,	//疲劳驾驶报警退出
        EEP2_SYSTEM_EVENT_ENGINE_TEMP_OVER = 0x4089, //发动机水温过高
        EEP2_SYSTEM_EVENT_EXIT_OVER_SPEED = 0x408A,	//超速退出
        EEP2_SYSTEM_EVENT_MAINTAIN = 0x408B,			//维护提醒
        EEP2_SYSTEM_EVENT_FAULT_CODE = 0x408C,		//故障码
        EEP2_SYSTEM_EVENT_STATUS_Error = 0x408D,		//系统状态异常
        EEP2_SYSTEM_EVENT_HEALTH_CHECK = 0x408E,		//安全检测故障
        EEP2_SYSTEM_EVENT_FUEL_LOW = 0x408F,			//油量低/油量耗尽
        EEP2_SYSTEM_EVENT_IGNITION_ON = 0x4090,		//ACC开启
        EEP2_SYSTEM_EVENT_IGNITION_OFF = 0x4091,		//ACC关闭
        EEP2_SYSTEM_EVENT_START = 0x4092,			//车辆启动
        EEP2_SYSTEM_EVENT_STOP = 0x4093,				//车辆熄火

        EEP2_SYSTEM_EVENT_ALL_MAX = 0x4094,

        //car property
        EEP2_MOVE_CHECK_IGNITION = 0x5000,		//运动检测方式//1 mean:MOVE_GSENSOR 进入移动状态条件：超速或振波仪中断；退出移动模式：没有超速和振波仪中断，并且车速为0
        EEP2_CHECK_IGNITION_EN = 0x5001,			//ACC检测功能使能 1mean:Use Ignition事件产生时附带acc状态
        EEP2_SET_CAR_PARA = 0x5002,				//OBD参数设置触发使能位
        EEP2_CAR_VIN_NO = 0x5003,				//是否通过串口读取VIN码
        EEP2_CAR_LABLE = 0x5004,					//车辆标签
        EEP2_CAR_DRIVER_NAME = 0x5005,			//驾驶员名字
        EEP2_CAR_DRIVING_LICENSE_NO = 0x5006,	//驾驶证号码
        EEP2_CAR_TIRE_DRIVE_TIME = 0x5007,		//疲劳报警最大驾车时间
        EEP2_CAR_TIRE_REST_TIME = 0x5008,		//疲劳报警最小休息时间
        EEP2_CAR_MAINTIAN_LEN = 0x5009,			//里程维护提醒
        EEP2_CAR_MAINTIAN_TIME = 0x500A,			//小时维护提醒
        EEP2_CAR_BUT_TIME = 0x500B,				//保险购买日期
        EEP2_CAR_VIN = 0x500C,					//VIN码
        EEP2_CAR_Type = 0x500D,					//VIN码解析仍的车辆类型
        EEP2_CAR_Inspect_Enable =0x500E,//PID检测开关
        EEP2_CAR_Speed_Down = 0x500F,	 //减速度
        EEP2_CAR_Speed_Up = 0x5010,		//加速度
        EEP2_CAR_Engine_Over_Speed = 0x5011,	//发动机超转
        EEP2_CAR_Engine_Over_Temp = 0x5012,	//水温
        EEP2_CAR_Stop_Ignit_On_TM = 0x5013,	//停车不熄火

        /// <summary>
        /// Each OBD parameter has a high limit and a low limit; the high one is always on the even
        /// ID directly before its low one.
        /// </summary>
        EEP2_CAR_Engine_Load_Hi = 0x5014,
        EEP2_CAR_Engine_Load_Low = 0x5015,
        EEP2_CAR_Engine_Temp_Hi = 0x5016,
        EEP2_CAR_Engine_Temp_Low = 0x5017,
        EEP2_CAR_Short_Trim_1_Hi = 0x5018,
        EEP2_CAR_Short_Trim_1_Low = 0x5019,
        EEP2_CAR_Long_Trim_1_Hi = 0x501A,
        EEP2_CAR_Long_Trim_1_Low = 0x501B,
        EEP2_CAR_Short_Trim_2_Hi = 0x501C,
        EEP2_CAR_Short_Trim_2_Low = 0x501D,
        EEP2_CAR_Long_Trim_2_Hi = 0x501E,
        EEP2_CAR_Long_Trim_2_Low = 0x501F,
        EEP2_CAR_Fuel_Pressure_Hi = 0x5020,
        EEP2_CAR_Fuel_Pressure_Low = 0x5021,
        EEP2_CAR_Intake_Pressure_Hi = 0x5022,
        EEP2_CAR_Intake_Pressure_Low = 0x5023,
        EEP2_CAR_Engine_RPM_Hi = 0x5024,
        EEP2_CAR_Engine_RPM_Low = 0x5025,
        EEP2_CAR_Ignition_Advance_Hi = 0x5026,
        EEP2_CAR_Ignition_Advance_Low = 0x5027,
        EEP2_CAR_Intake_Temp_Hi = 0x5028,
        EEP2_CAR_Intake_Temp_Low = 0x5029,
        EEP2_CAR_Air_Flow_Rate_Hi = 0x502A,
        EEP2_CAR_Air_Flow_Rate_Low = 0x502B,
        EEP2_CAR_Absolute_Position_Hi = 0x502C,
        EEP2_CAR_Absolute_Position_Low = 0x502D,
        EEP2_CAR_Fuel_Level_Hi = 0x502E,
        EEP2_CAR_Fuel_Level_Low = 0x502F,
        EEP2_CAR_Vapor_Pressure_Hi = 0x5030,
        EEP2_CAR_Vapor_Pressure_Low = 0x5031,
        EEP2_CAR_Barometric_Pressure_Hi = 0x5032,
        EEP2_CAR_Barometric_Pressure_Low = 0x5033,
        EEP2_CAR_Control_voltage_Hi = 0x5034,
        EEP2_CAR_Control_voltage_Low = 0x5035,

        EEP2_CAR_Fuel_Level = 0x5036,			//维护提醒的油量
        EEP2_CAR_Displacement = 0x5037,		//车辆排量

        //speedo source select
        EEP2_SPEEDD_SOURCE_SELECT = 0x6000,	//输入源的选择//速度计算选择来源//0:Accelerometer, 1:GPS Speed
        /// <summary>
        /// Input trigger modes: 0 none, 1 to 3 and 10 pair IN1 with IN2, IN3, IN4 or IN5, 4 GPIO, 5
        /// accelerometer, 6 GPS speed, 7 OBD, 8 and 9 custom, 11 level. The values are not in
        /// order, so map them one by one.
        /// </summary>
        EEP2_TRIGGER_MODE = 0x6001,		//03(GD、JT、BE)中规定的输入触发方式//0: 无,1: IN1+IN2;2: IN1+IN3;3: IN1+IN4;10:IN1+IN5;4: GPIO,5: Accelerometer,6: GPS_speed,7: OBD,8: Custom1,9: CUstom2, 11:level
        EEP2_RFID_CTROUT_EN = 0x6002,	//在03(GD、JT、BE)中是IMMOBILIZER_EN
        EEP2_OIL = 0x6003,

           //外置灯功能
        EEP2_LED_PORT_SELET = 0x6004,//外置灯输出源的选择//<0x01:Engine;0x02:ACC;0x04:GPS;0x08:GPRS Connection>
        /// <summary>
        /// Gearbox value, in milliseconds per kilometre.
        /// </summary>
        EEP2_TRANSFER_VALUE = 0x6005,//变速箱参数值//单位是 毫秒/公里

        //sms authentication
        EEP2_SMS_TIMEZONE = 0x7000,
        EEP2_SMS_NO1 = 0x7001,
        EEP2_SMS_NO2 = 0x7002,
        EEP2_SMS_NO3 = 0x7003,
        EEP2_SMS_NO4 = 0x7004,
        EEP2_SMS_NO5 = 0x7005,
        EEP2_SMS_NO6 = 0x7006,
        EEP2_SMS_NO7 = 0x7007,
        EEP2_SMS_NO8 = 0x7008,

        //user custom
        EEP2_CUSTOM_DEFAULT = 0x8000,	//default value

        //variable
        EEP2_VAR_GPRS_UPLOAD_TIMES = 0xE000, //运行次数
        EEP2_VAR_RUN_DISTANCE = 0xE001,		//运行里程，单位：公里
        EEP2_VAR_RUN_SECOND = 0xE002,		//累计运行时间，单位：秒
        /// <summary>
        /// 0xFFFFFFFF here means there is no output; any other value means there is output.
        /// </summary>
        EEP2_VAR_SYSTEM_SAVE_OUTPUT = 0xE003,	//系统标志区，0xFFFFFFFF:无输出;NOT 0xFFFFFFFF:有输出
        EEP2_VAR_SMS_TRACK_TIMES = 0xE004,//ID 57348 新增 sms 追踪发送的次数

        //id
        EEP2_ID_RES = 0xF000,	//自动生成，保留
        /// <summary>
        /// Returned when an ID is not found, so it must never be used as a real setting ID.
        /// </summary>
        EEP2_ID_ERR = 0xFFFF,	//没找到ID
    }
}
