/*
 * End-to-end read tests that drive FrmCommon against a TrackerSession built from a memory image
 * the test fills in. putFence writes one geofence record into the image, and fenceRows collects
 * the geofence labels the form displays. The first test seeds four auth bits and two fences,
 * clicks Read and waits for _readingdata to clear. It then checks exactly those boxes are ticked,
 * the fence text, that a second Read does not duplicate rows, and that write clicks made during it
 * send no write request. The theory checks that the low-fuel box follows bit 143 for TC68CN only.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GPSLog.Tests
{
    public class ReadTests
    {
        private static void putFence(byte[] image, int index, int longitude, int latitude, uint radius, byte status)
        {
            // Fence n starts at byte 256+16n and holds int32 longitude, int32 latitude, uint32
            // radius, then a status byte at +12. Index 2, for example, spans 288–300.
            int at = 256 + 16 * index;
            BitConverter.GetBytes(longitude).CopyTo(image, at);
            BitConverter.GetBytes(latitude).CopyTo(image, at + 4);
            BitConverter.GetBytes(radius).CopyTo(image, at + 8);
            image[at + 12] = status;
        }

        private static string[] fenceRows(FrmCommon form)
        {
            // Fence rows are the Labels whose text begins with the geofence prefix; unseeded slots
            // are expected not to produce one.
            return form.tabpanAuth.Controls.OfType<Label>().Select(label => label.Text).Where(text => text.StartsWith("电子围栏")).ToArray();
        }

        [Fact]
        public void ReadTicksTheStoredFlagsAndListsTheFences()
        {
            Action<byte[]> image = memory =>
            {
                memory[816] = 0x02;          // GPRS: SOS
                memory[4128 + 2] = 0x01;     // GPRS: ignition on (bit 144)
                memory[4272 + 2] = 0x08;     // buzzer: speeding (bit 19)
                memory[1872 + 10] = 0x01;    // photo: install (bit 80)
                // The expected text shows coordinates as value/1e6 to six places, so 116397128
                // appears as 116.397128. Status 0x03 reads as enter and exit both on.
                putFence(memory, 0, 116397128, 39916527, 500, 0x03);
                // Slot 1 is left empty, so the listed fences are numbered 1 and 3. Status 0x02
                // reads as enter off, exit on.
                putFence(memory, 2, -74006000, 40712800, 1000, 0x02);
            };
            using (TrackerSession session = TrackerSession.WithImage(image, "--eep-version", "1"))
            {
                FrmCommon form = session.OpenForm();
                form.btnRead.PerformClick();
                // The read finishes asynchronously; WaitFor polls until the form clears
                // _readingdata.
                TrackerSession.WaitFor(() => !form._readingdata);

                CheckBox[] ticked = form.tabpanAuth.Controls.OfType<CheckBox>().Where(box => box.Checked).ToArray();
                // Exactly four ticked boxes, one per seeded bit, so no other flag was set by the
                // read.
                Assert.Equal(4, ticked.Length);
                Assert.All(new[] { form._chkGPRSSOSAlarm, form._chkPhotoInstall, form._chkBuzzerSpeeding, form._chkGPRSIgnitionOn },
                    box => Assert.Contains(box, ticked));
                string[] fences = fenceRows(form);
                Assert.Equal(2, fences.Length);
                Assert.Contains("电子围栏1  纬度 39.916527  经度 116.397128  半径 500米  进入报警 开  离开报警 开", fences);
                Assert.Contains("电子围栏3  纬度 40.712800  经度 -74.006000  半径 1000米  进入报警 关  离开报警 开", fences);

                // A second Read replaces the fence rows; a write pressed while it runs does nothing.
                form.btnRead.PerformClick();
                form.btnWritePhotoAuth.PerformClick();
                form.btnWriteGPRSAuth.PerformClick();
                form.btnWriteSMSCallAuth.PerformClick();
                TrackerSession.WaitFor(() => !form._readingdata);
                Assert.Equal(2, fenceRows(form).Length);
                // No request line starting with "W" means none of the three write clicks reached
                // the device while the read was running.
                Assert.DoesNotContain(session.Requests, line => line.StartsWith("W"));
                form.Close();
            }
        }

        [Theory]
        [InlineData("TC68CN", true)]
        [InlineData("MT90", false)]
        public void TC68LowFuelBoxShowsTheLowFuelAlarmFlag(string model, bool ticked)
        {
            // LOW_FUEL (bit 53) is clear, FUEL_LOW (Low_Fuel_Alarm, bit 143: byte 17, in the block at 4128) is set.
            using (TrackerSession session = TrackerSession.WithImage(memory => memory[4128 + 1] = 0x80, "--model", model))
            {
                FrmCommon form = session.OpenForm();
                form.btnRead.PerformClick();
                TrackerSession.WaitFor(() => !form._readingdata);
                // A model other than TC68CN leaves g_devicetype at its default of 0.
                Assert.Equal(model == "TC68CN" ? EnumDeviceTypeForMM.TC68CN : 0, Program.g_devicetype);
                // Only for TC68CN does the box track the set bit 143; for MT90 it stays unticked
                // because bit 53 is clear.
                Assert.Equal(ticked, form._chkGPRSLowFuel.Checked);
                form.Close();
            }
        }
    }
}
