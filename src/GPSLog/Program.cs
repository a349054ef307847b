/*
 * Holds the process-wide state that the form and the serial layer share. That state is the
 * authorization flag sets, eight geofence slots, the device type, and the one ClsGPSLogCOM created
 * in Main before the form runs. It also converts between auth flags and the packed byte layout the
 * device stores them in. AuthToOBD32Bytes packs flags 0–255, AuthTo16Bytes keeps the first half of
 * that, and BytesToAuth writes read-back bytes into the flags at a chosen byte offset.
 */
using System;
using System.Windows.Forms;
using GPSLog.SerialPort;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GPSLog.Tests")]

namespace GPSLog
{
    static class Program
    {
        public static DataStructure.ClsAuth g_GPRSAuth = new DataStructure.ClsAuth();
        public static DataStructure.ClsAuth g_BuzzerAuth = new DataStructure.ClsAuth();
        public static DataStructure.ClsAuth g_PhotoAuth = new DataStructure.ClsAuth();
        /// <summary>
        /// newAuthArray gives each of the five slots its own ClsAuth, so no entry is null.
        /// </summary>
        public static DataStructure.ClsAuth[] g_SMSAuth = newAuthArray(5);
        public static DataStructure.ClsAuth[] g_CallAuth = newAuthArray(5);
        /// <summary>
        /// Only the array is allocated here; its eight slots start as null.
        /// </summary>
        public static DataStructure.ClsGeoFence[] g_GeoFence = new DataStructure.ClsGeoFence[8];
        public static EnumDeviceTypeForMM g_devicetype;
        public static ClsGPSLogCOM g_ClsGPSLogCOM;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Created before the form is built, so g_ClsGPSLogCOM is already non-null while
            // FrmCommon is constructed and running.
            g_ClsGPSLogCOM = new ClsGPSLogCOM();
            Application.Run(new FrmCommon());
        }

        private static DataStructure.ClsAuth[] newAuthArray(int count)
        {
            DataStructure.ClsAuth[] auths = new DataStructure.ClsAuth[count];
            for (int i = 0; i < count; i++)
                auths[i] = new DataStructure.ClsAuth();
            return auths;
        }

        /// <summary>
        /// 授权转32字节: 标志n在第n/8字节的第n%8位(低位在前)
        /// </summary>
        public static byte[] AuthToOBD32Bytes(DataStructure.ClsAuth auth)
        {
            byte[] bytes = new byte[32];
            // Example: flag 19 goes to byte 19/8 = 2, bit 19%8 = 3, so bytes[2] becomes 0x08. Flag
            // 144 goes to byte 18, bit 0.
            for (int n = 0; n < 256; n++)
                if (auth.Flags[n])
                    bytes[n / 8] |= (byte)(1 << (n % 8));
            return bytes;
        }

        /// <summary>
        /// 授权转16字节: 32字节形式的前16字节
        /// </summary>
        public static byte[] AuthTo16Bytes(DataStructure.ClsAuth auth)
        {
            byte[] bytes = new byte[16];
            // Keeps bytes 0–15 of the 32-byte form, so only flags 0–127 are carried.
            Array.Copy(AuthToOBD32Bytes(auth), bytes, 16);
            return bytes;
        }

        /// <summary>
        /// 读回的授权字节转回授权, 从firstByte字节开始, 只改bytes覆盖到的标志
        /// </summary>
        public static void BytesToAuth(byte[] bytes, int firstByte, DataStructure.ClsAuth auth)
        {
            // Bit i of the input maps to flag firstByte*8+i, and flags outside that span are left
            // as they were. Example: 16 bytes with firstByte 16 rewrite flags 128–255 and leave
            // 0–127 alone.
            for (int i = 0; i < bytes.Length * 8; i++)
                auth.Flags[firstByte * 8 + i] = (bytes[i / 8] & (1 << (i % 8))) != 0;
        }
    }
}
