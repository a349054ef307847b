/*
 * Exchanges framed commands with the device over a serial line at 115200 baud. Callers queue
 * ClsCommand objects with addCommandToBuffer, then call sendCommandInBuffer, which starts one
 * background thread. That thread sends the commands one at a time and waits up to REPLY_TIMEOUT_MS
 * for a reply of the same type and address. Each reply is raised through CommandReplied, or null
 * on timeout or port error; a failure also empties the rest of the queue, and BufferFinished fires
 * when the loop ends. Every event is posted to the SynchronizationContext captured in openPort.
 * EVENTCFG converts one 35-byte event configuration to and from its stored form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace GPSLog.SerialPort
{
    /// <summary>
    /// 应答到达后窗体要做的事
    /// </summary>
    public enum EnumCommandType
    {
        READ_DEVICE_INFO,
        READ_EEP_VER,
        READ_GPRS_AUTH,
        READ_OBD_GPRS_AUTH,
        READ_BUZZER_AUTH,
        READ_PHOTO_AUTH,
        READ_GEOFENCE,
        READ_EVENT_CFG,
        WRITE_SETTINGS
    }

    /// <summary>
    /// 事件的通知方式: EVENT_SMS、EVENT_CALL 每个号码一位(0x01 0x02 0x04 0x20 0x40)
    /// </summary>
    public class EVENTPARA
    {
        public byte EVENT_SMS;
        public bool EVENT_GPRS;
        public bool EVENT_CAMERA;
        public bool EVENT_ALARM_BP;
        public byte EVENT_CALL;
    }

    /// <summary>
    /// EEPROM2的事件配置, 35字节: 短信, 标志(bit0 GPRS, bit1 拍照, bit2 蜂鸣器), 电话, 32字节UTF-16LE短信头
    /// </summary>
    public class EVENTCFG
    {
        public const int SIZE = 35;
        public EVENTPARA PC_OPTION_EVENT = new EVENTPARA();
        public string SMS_HEADER = "";

        /// <summary>
        /// The header is encoded as UTF-16LE and cut to 32 bytes, which is 16 code units; a null
        /// header is treated as empty. Bytes past a shorter header stay zero.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] bytes = new byte[SIZE];
            bytes[0] = PC_OPTION_EVENT.EVENT_SMS;
            bytes[1] = (byte)((PC_OPTION_EVENT.EVENT_GPRS ? 1 : 0) | (PC_OPTION_EVENT.EVENT_CAMERA ? 2 : 0) | (PC_OPTION_EVENT.EVENT_ALARM_BP ? 4 : 0));
            bytes[2] = PC_OPTION_EVENT.EVENT_CALL;
            byte[] header = Encoding.Unicode.GetBytes(SMS_HEADER ?? "");
            Array.Copy(header, 0, bytes, 3, Math.Min(header.Length, 32));
            return bytes;
        }

        /// <summary>
        /// Needs at least 35 bytes. TrimEnd strips the zero padding that ToBytes leaves, so a
        /// header of up to 16 code units with no trailing NULs round-trips unchanged.
        /// </summary>
        public static EVENTCFG FromBytes(byte[] bytes)
        {
            EVENTCFG cfg = new EVENTCFG();
            cfg.PC_OPTION_EVENT.EVENT_SMS = bytes[0];
            cfg.PC_OPTION_EVENT.EVENT_GPRS = (bytes[1] & 1) != 0;
            cfg.PC_OPTION_EVENT.EVENT_CAMERA = (bytes[1] & 2) != 0;
            cfg.PC_OPTION_EVENT.EVENT_ALARM_BP = (bytes[1] & 4) != 0;
            cfg.PC_OPTION_EVENT.EVENT_CALL = bytes[2];
            cfg.SMS_HEADER = Encoding.Unicode.GetString(bytes, 3, 32).TrimEnd('\0');
            return cfg;
        }
    }

    /// <summary>
    /// EEPROM2表格中一行显示哪些框; isDisable的框显示但锁定
    /// </summary>
    public class AuthEventStatus
    {
        public bool isShowSMSHeader;
        public bool isShowSMS;
        public bool isDisableSMS;
        public bool isShowCall;
        public bool isDisableCall;
        public bool isShowGPRS;
        public bool isDisableGPRS;
        public bool isShowPhoto;
        public bool isDisablePhoto;
        public bool isShowBuzzer;
        public bool isDisableBuzzer;
    }

    /// <summary>
    /// 缓冲区中的一条命令
    /// </summary>
    public class ClsCommand
    {
        public uint Address;
        public byte[] Data;
        public ushort Length;
        public EnumReadWrite ReadWrite;
        public EnumCommandType CommandType;
    }

    /// <summary>
    /// data is null when the command got no valid reply, whether from a timeout or a serial
    /// exception.
    /// </summary>
    public delegate void DeleCommandReplied(ClsCommand command, byte[] data);

    /// <summary>
    /// 串口通信: 命令先放入缓冲区, sendCommandInBuffer逐条发送, 收到应答再发下一条;
    /// 2秒无应答则记录超时并丢弃缓冲区其余命令。通知都在打开串口的线程(界面线程)上发出。
    /// </summary>
    public class ClsGPSLogCOM
    {
        public const int REPLY_TIMEOUT_MS = 2000;

        public event Galvovo.SerialPort.DeleAddInfoToText AddInfoToText;
        public event Galvovo.SerialPort.DelePortStatusChanged PortStatusChanged;
        public event DeleCommandReplied CommandReplied;
        /// <summary>
        /// 缓冲区发完(或超时丢弃)后发出
        /// </summary>
        public event EventHandler BufferFinished;

        private System.IO.Ports.SerialPort _port;
        private SynchronizationContext _uiContext;
        /// <summary>
        /// Shared by the calling thread and the worker thread, so every access locks on it; the
        /// same lock guards _sending.
        /// </summary>
        private readonly Queue<ClsCommand> _buffer = new Queue<ClsCommand>();
        /// <summary>
        /// True while a sendLoop thread is running; it stops sendCommandInBuffer from starting a
        /// second worker.
        /// </summary>
        private bool _sending;

        public bool isOpen
        {
            get { return _port != null && _port.IsOpen; }
        }

        /// <summary>
        /// 打开串口, 失败时抛出异常
        /// </summary>
        public void openPort(string portName)
        {
            closePort();
            // openPort must be called on the thread that should receive events. If that thread has
            // no context (null), post runs handlers directly on whichever thread raised them,
            // including the worker.
            _uiContext = SynchronizationContext.Current;
            System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(portName, 115200);
            // With a 100 ms read timeout, readReply wakes regularly to re-check its 2-second
            // deadline instead of blocking on Read.
            port.ReadTimeout = 100;
            port.Open();
            _port = port;
            post(() => PortStatusChanged?.Invoke(true));
        }

        public void closePort()
        {
            if (_port == null)
                return;
            // If a worker is still mid-command, it then fails on the closed port, logs the error
            // and takes the timeout path.
            lock (_buffer)
                _buffer.Clear();
            _port.Close();
            _port = null;
            post(() => PortStatusChanged?.Invoke(false));
        }

        public void addCommandToBuffer(ClsCommand command)
        {
            lock (_buffer)
                _buffer.Enqueue(command);
        }

        /// <summary>
        /// 开始发送缓冲区中的命令(已在发送时只是让新命令排在后面)
        /// </summary>
        public void sendCommandInBuffer()
        {
            // The check and the set happen under one lock, so two callers cannot both start a
            // worker. While one worker runs, newly queued commands are picked up because its loop
            // re-checks the queue after each reply.
            lock (_buffer)
            {
                if (_sending || _buffer.Count == 0)
                    return;
                _sending = true;
            }
            Thread worker = new Thread(sendLoop);
            worker.IsBackground = true;
            // The port instance is handed to the worker at start, so the worker keeps using it
            // even if _port is later replaced or set to null.
            worker.Start(_port);
        }

        private void sendLoop(object portObject)
        {
            System.IO.Ports.SerialPort port = (System.IO.Ports.SerialPort)portObject;
            while (true)
            {
                ClsCommand command;
                lock (_buffer)
                {
                    // Emptiness is checked and _sending cleared under the same lock that
                    // sendCommandInBuffer uses. A command queued after this point therefore starts
                    // a new worker on the next sendCommandInBuffer call.
                    if (_buffer.Count == 0)
                    {
                        _sending = false;
                        break;
                    }
                    command = _buffer.Dequeue();
                }
                byte[] reply = null;
                try
                {
                    byte[] frame = buildFrame((byte)command.ReadWrite, command.Address, command.Length, command.Data);
                    log("发送 " + describe(command.ReadWrite, command.Address, command.Length, command.Data));
                    // Discards bytes left from earlier traffic before sending; readReply also
                    // filters on type and address.
                    port.DiscardInBuffer();
                    port.Write(frame, 0, frame.Length);
                    reply = readReply(port, command);
                }
                catch (Exception exc)
                {
                    log("串口错误: " + exc.Message);
                }
                // Exceptions from building, writing or reading also arrive here with reply null,
                // so they are handled the same way as a timeout.
                if (reply == null)
                {
                    log("超时: " + command.ReadWrite + " " + command.Address + " 无应答, 丢弃其余命令");
                    lock (_buffer)
                    {
                        _buffer.Clear();
                        _sending = false;
                    }
                    // command is declared inside the loop, so each posted lambda captures that
                    // iteration's command rather than a later one.
                    post(() => CommandReplied?.Invoke(command, null));
                    break;
                }
                log("应答 " + describe(command.ReadWrite, command.Address, (ushort)reply.Length, reply));
                post(() => CommandReplied?.Invoke(command, reply));
            }
            // Fires after normal completion and also after a timeout, in both cases after the
            // CommandReplied posts.
            post(() => BufferFinished?.Invoke(this, EventArgs.Empty));
        }

        /// <summary>
        /// 帧: 0x40 0x40 | 类型 | 地址4字节 | 长度2字节 | 数据 | 校验(类型到数据末尾的异或) | 0x0D 0x0A, 低字节在前
        /// </summary>
        public static byte[] buildFrame(byte kind, uint address, ushort length, byte[] data)
        {
            // The length field is written as passed and does not depend on data. Example: kind 1,
            // address 4144 (0x1030), length 16, no data gives 40 40 01 30 10 00 00 10 00 31 0D 0A,
            // where the check byte 0x31 is 01^30^10^00^00^10^00.
            int dataLength = data == null ? 0 : data.Length;
            // The 12 bytes of overhead are 2 header bytes, kind, 4 address bytes, 2 length bytes,
            // the check byte, CR and LF.
            byte[] frame = new byte[2 + 7 + dataLength + 3];
            frame[0] = 0x40;
            frame[1] = 0x40;
            frame[2] = kind;
            // BitConverter writes in machine byte order, which is little-endian on the usual .NET
            // platforms and matches the low-byte-first layout.
            BitConverter.GetBytes(address).CopyTo(frame, 3);
            BitConverter.GetBytes(length).CopyTo(frame, 7);
            if (dataLength > 0)
                data.CopyTo(frame, 9);
            frame[9 + dataLength] = checkByte(frame, dataLength);
            frame[10 + dataLength] = 0x0D;
            frame[11 + dataLength] = 0x0A;
            return frame;
        }

        /// <summary>
        /// 校验: 从类型到数据末尾每个字节的异或
        /// </summary>
        private static byte checkByte(byte[] frame, int dataLength)
        {
            byte check = 0;
            // Covers indices 2 through 8+dataLength, which are kind, address, length and data; the
            // two 0x40 bytes are excluded.
            for (int i = 2; i < 9 + dataLength; i++)
                check ^= frame[i];
            return check;
        }

        /// <summary>
        /// 等待与命令同类型、同地址的应答帧, 返回其数据; 2秒内没有则返回null
        /// </summary>
        private static byte[] readReply(System.IO.Ports.SerialPort port, ClsCommand command)
        {
            // Bytes build up across reads because a frame can arrive split over several chunks.
            List<byte> received = new List<byte>();
            DateTime deadline = DateTime.Now.AddMilliseconds(REPLY_TIMEOUT_MS);
            byte[] chunk = new byte[256];
            while (DateTime.Now < deadline)
            {
                int count;
                try
                {
                    count = port.Read(chunk, 0, chunk.Length);
                }
                catch (TimeoutException)
                {
                    // A 100 ms read timeout just loops back to check the deadline again.
                    continue;
                }
                for (int i = 0; i < count; i++)
                    received.Add(chunk[i]);
                byte[] frame;
                while ((frame = takeFrame(received)) != null)
                {
                    // A frame with another type or address has already been removed by takeFrame,
                    // so it is dropped and reading continues.
                    if (frame[2] == (byte)command.ReadWrite && BitConverter.ToUInt32(frame, 3) == command.Address)
                    {
                        // The data is everything between the 9-byte head and the 3-byte tail, so
                        // its size is frame length minus 12.
                        byte[] data = new byte[frame.Length - 12];
                        Array.Copy(frame, 9, data, 0, data.Length);
                        return data;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 从received取出第一条完整且校验正确的帧, 丢掉它前面的字节; 还没有完整的帧时返回null
        /// </summary>
        private static byte[] takeFrame(List<byte> received)
        {
            // 12 is the size of a frame with no data, so fewer bytes cannot hold a complete frame.
            while (received.Count >= 12)
            {
                // Read low byte first from offsets 7–8. The value is only used once the 0x40 0x40
                // header is confirmed.
                int length = received[7] | (received[8] << 8);
                if (received[0] == 0x40 && received[1] == 0x40)
                {
                    // The header matched but the rest has not arrived yet, so all bytes are kept
                    // and the caller waits for more.
                    if (received.Count < 12 + length)
                        return null;
                    byte[] frame = received.GetRange(0, 12 + length).ToArray();
                    if (frame[9 + length] == checkByte(frame, length) && frame[10 + length] == 0x0D && frame[11 + length] == 0x0A)
                    {
                        received.RemoveRange(0, frame.Length);
                        return frame;
                    }
                }
                // Reached when the buffer does not start with 0x40 0x40, or when the check byte or
                // CR LF fails. Dropping one byte and rescanning resynchronises; for example, 00 40
                // 40 … loses the 00 and then parses from 40 40.
                received.RemoveAt(0);
            }
            return null;
        }

        private static string describe(EnumReadWrite readWrite, uint address, ushort length, byte[] data)
        {
            string text = readWrite + " " + address + " " + length;
            if (data != null && data.Length > 0)
                text += " " + BitConverter.ToString(data).Replace("-", "");
            return text;
        }

        private void log(string info)
        {
            post(() => AddInfoToText?.Invoke(info));
        }

        private void post(Action action)
        {
            // With no captured context, the action runs synchronously on the calling thread.
            if (_uiContext != null)
                _uiContext.Post(state => action(), null);
            else
                action();
        }
    }
}
