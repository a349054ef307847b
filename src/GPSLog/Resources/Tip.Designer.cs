namespace GPSLog.Resources
{
    /// <summary>
    /// 事件说明(Tip.resx)的强类型访问类
    /// </summary>
    internal class Tip
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("GPSLog.Resources.Tip", typeof(Tip).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static string SOSinput1Active
        {
            get { return ResourceManager.GetString("SOSinput1Active", Culture); }
        }

        internal static string LowBattery
        {
            get { return ResourceManager.GetString("LowBattery", Culture); }
        }

        internal static string Speeding
        {
            get { return ResourceManager.GetString("Speeding", Culture); }
        }

        internal static string EnterGPSBlindAlarm
        {
            get { return ResourceManager.GetString("EnterGPSBlindAlarm", Culture); }
        }

        internal static string ExitGPSBlindAlarm
        {
            get { return ResourceManager.GetString("ExitGPSBlindAlarm", Culture); }
        }

        internal static string EnterSleep
        {
            get { return ResourceManager.GetString("EnterSleep", Culture); }
        }

        internal static string ExitSleep
        {
            get { return ResourceManager.GetString("ExitSleep", Culture); }
        }

        internal static string Reboot
        {
            get { return ResourceManager.GetString("Reboot", Culture); }
        }

        internal static string HeartbeatReport
        {
            get { return ResourceManager.GetString("HeartbeatReport", Culture); }
        }

        internal static string HeadingChangeReport
        {
            get { return ResourceManager.GetString("HeadingChangeReport", Culture); }
        }

        internal static string DistanceintervalReport
        {
            get { return ResourceManager.GetString("DistanceintervalReport", Culture); }
        }

        internal static string TowAlarm
        {
            get { return ResourceManager.GetString("TowAlarm", Culture); }
        }

        internal static string SOSCall
        {
            get { return ResourceManager.GetString("SOSCall", Culture); }
        }

        internal static string RejectIncomingCall
        {
            get { return ResourceManager.GetString("RejectIncomingCall", Culture); }
        }

        internal static string AutoAnswerIncomingCall
        {
            get { return ResourceManager.GetString("AutoAnswerIncomingCall", Culture); }
        }

        internal static string ReportLocationafterCallingin
        {
            get { return ResourceManager.GetString("ReportLocationafterCallingin", Culture); }
        }

        internal static string EnterGeofence
        {
            get { return ResourceManager.GetString("EnterGeofence", Culture); }
        }

        internal static string ExitGeofence
        {
            get { return ResourceManager.GetString("ExitGeofence", Culture); }
        }
    }
}
