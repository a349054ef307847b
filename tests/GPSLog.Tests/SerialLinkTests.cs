using System.Diagnostics;
using System.Linq;
using GPSLog.SerialPort;
using Xunit;

namespace GPSLog.Tests
{
    public class SerialLinkTests
    {
        [Fact]
        public void FrameCarriesKindAddressLengthDataAndXorCheck()
        {
            // Traced: two 0x40 bytes, kind 0x01, address 816 = 0x0330 as four little-endian bytes,
            // length 2 as two bytes, data, then XOR of kind through data
            // (0x01^0x30^0x03^0x02^0x12^0x34 = 0x16), then CR LF.
            byte[] write = ClsGPSLogCOM.buildFrame((byte)EnumReadWrite.Write, 816u, 2, new byte[] { 0x12, 0x34 });
            Assert.Equal(new byte[] { 0x40, 0x40, 0x01, 0x30, 0x03, 0x00, 0x00, 0x02, 0x00, 0x12, 0x34, 0x16, 0x0D, 0x0A }, write);
            // A read with null data carries no data bytes, so the check byte 0x00^0xBA^0x02^0x01 =
            // 0xB9 follows the length directly.
            byte[] read = ClsGPSLogCOM.buildFrame((byte)EnumReadWrite.Read, 698u, 1, null);
            Assert.Equal(new byte[] { 0x40, 0x40, 0x00, 0xBA, 0x02, 0x00, 0x00, 0x01, 0x00, 0xB9, 0x0D, 0x0A }, read);
        }

        [Theory]
        [InlineData(1, false)]
        [InlineData(2, true)]
        public void OpenReadsDeviceInfoAndVersionThenBuildsThatGrid(int version, bool eep2)
        {
            // The tracker reports the EEPROM version given here, and the form reads it at address
            // 698 right after the info request.
            using (TrackerSession session = new TrackerSession("--eep-version", version.ToString(), "--model", "TC68CN"))
            {
                FrmCommon form = session.OpenForm();
                Assert.Equal(new[] { "I", "R 698 1" }, session.Requests);
                Assert.Equal(eep2, form._isEEP2Grid);
                // Only version 2 builds the per-event grid, with 74 rows; version 1 builds none.
                Assert.Equal(eep2 ? 74 : 0, form._eep2Rows.Count);
                Assert.Equal(EnumDeviceTypeForMM.TC68CN, Program.g_devicetype);
                Assert.Contains("终端型号: TC68CN", form.txtLog.Text);
                Assert.Contains("EEPROM版本: " + version, form.txtLog.Text);
                form.Close();
            }
        }

        [Fact]
        public void CommandsAreRefusedAndNotQueuedWhileThePortIsClosed()
        {
            using (TrackerSession session = new TrackerSession())
            {
                FrmCommon form = TrackerSession.NewForm();
                form.btnWritePhotoAuth.PerformClick();
                // The refusal is logged as "serial port not open".
                Assert.Contains("串口未打开", form.txtLog.Text);

                session.Connect(form);
                form.btnRead.PerformClick();
                TrackerSession.WaitFor(() => !form._readingdata);
                // A click made before the port was open must not surface as a write once it opens.
                Assert.DoesNotContain(session.Requests, line => line.StartsWith("W"));
                form.Close();
            }
        }

        [Fact]
        public void NoReplyInTwoSecondsLogsATimeoutAndDropsTheRestOfTheBuffer()
        {
            using (TrackerSession session = new TrackerSession())
            {
                FrmCommon form = session.OpenForm();
                // SIGSTOP freezes the tracker, so the next frame gets no reply.
                session.Signal("STOP");
                Stopwatch watch = Stopwatch.StartNew();
                form.btnRead.PerformClick();
                Assert.True(form._readingdata);
                TrackerSession.WaitFor(() => !form._readingdata);
                // The bounds bracket the two-second reply timeout, with slack for scheduling.
                Assert.InRange(watch.ElapsedMilliseconds, 1900, 4000);
                Assert.Contains("超时", form.txtLog.Text);

                session.Signal("CONT");
                // After SIGCONT the tracker handles only the frame already sent. The wait plus the
                // sleep give any further frames time to appear before the exact list is checked.
                session.WaitForRequests(3);
                System.Threading.Thread.Sleep(500);
                Assert.Equal(new[] { "I", "R 698 1", "R 816 16" }, session.Requests);
                form.Close();
            }
        }
    }
}
