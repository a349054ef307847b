/*
 * Checks that each write button sends the expected memory blocks, by comparing the tracker's "W
 * address length hex" log lines after the two open-time requests. Bit numbers in the checkbox
 * comments map to byte bit/8, bit bit%8 of the block. The event test also reads the block back
 * into the form.
 */
using System;
using System.Linq;
using System.Text;
using GPSLog.SerialPort;
using Xunit;

namespace GPSLog.Tests
{
    public class WriteTests
    {
        /// <summary>
        /// Formats a write the way the tracker logs it: decimal address, decimal length and
        /// lowercase hex data.
        /// </summary>
        private static string write(uint address, byte[] data)
        {
            return "W " + address + " " + data.Length + " " + TrackerSession.Hex(data);
        }

        [Fact]
        public void GPRSAndBuzzerAuthGoOutInOneSend()
        {
            using (TrackerSession session = new TrackerSession())
            {
                FrmCommon form = session.OpenForm();
                form._chkGPRSSOSAlarm.Checked = true;    // bit 1
                form._chkGPRSIgnitionOn.Checked = true;  // bit 144: byte 18, in the block at 4128
                form._chkBuzzerSpeeding.Checked = true;  // bit 19
                form._chkBuzzerStop.Checked = true;      // bit 147
                form.btnWriteGPRSAuth.PerformClick();
                // Five requests: the two sent on open plus three writes.
                session.WaitForRequests(5);

                byte[] buzzer = new byte[32], gprs = new byte[16], obdGprs = new byte[16];
                // Bit 19 is byte 2 bit 3 (0x08), and bit 147 is byte 18 bit 3. The whole 32-byte
                // buzzer block goes out at 4272.
                buzzer[2] = 0x08;
                buzzer[18] = 0x08;
                gprs[0] = 0x02;
                // Bit 144 falls past the 16-byte GPRS block at 816. It goes to the block at 4128,
                // which therefore starts at bit 128, landing in byte 18-16 = 2, bit 0.
                obdGprs[2] = 0x01;
                // The order is fixed: buzzer first, then GPRS, then the GPRS block at 4128.
                Assert.Equal(new[] { write(4272, buzzer), write(816, gprs), write(4128, obdGprs) }, session.Requests.Skip(2));
                // Waiting for the success message for 4128 means the last reply has been handled
                // before the window closes.
                TrackerSession.WaitFor(() => form.txtLog.Text.Contains("写入成功: 4128"));
                form.Close();
            }
        }

        [Fact]
        public void PhotoAuthIsWrittenAt1872()
        {
            using (TrackerSession session = new TrackerSession())
            {
                FrmCommon form = session.OpenForm();
                form._chkPhotoSOSAlarm.Checked = true;  // bit 1
                form._chkPhotoInstall.Checked = true;   // INSTALL 0x4050: bit 80
                form.btnWritePhotoAuth.PerformClick();
                session.WaitForRequests(3);

                byte[] photo = new byte[16];
                photo[0] = 0x02;
                // Bit 80 is byte 10 bit 0. Bit 1 is byte 0 bit 1 (0x02).
                photo[10] = 0x01;
                Assert.Equal(new[] { write(1872, photo) }, session.Requests.Skip(2));
                form.Close();
            }
        }

        [Fact]
        public void EachPhoneGetsNumberSMSAuthAndCallAuth()
        {
            using (TrackerSession session = new TrackerSession("--eep-version", "2"))
            {
                FrmCommon form = session.OpenForm();
                form.txtAuthPhone1.Text = "13800138000";
                form._chkSOSAlarm[0].Checked = true;      // phone 1 SMS, bit 1
                form._chkIgnitionOn[0].Checked = true;    // phone 1 SMS, bit 144
                form._chkTotalDrive10H[0].Checked = true; // phone 1 SMS, bit 48
                form._chkSOSAlarmCall[0].Checked = true;  // phone 1 call, bit 1
                form._chkSpeeding[1].Checked = true;      // phone 2 (no number) SMS, bit 19
                form.btnWriteSMSCallAuth.PerformClick();
                // Two open-time requests plus one write per phone, for all five phones.
                session.WaitForRequests(7);

                // Each 80-byte record holds the ASCII number from byte 0, the SMS mask from byte
                // 16 and the call mask from byte 48.
                byte[][] records = Enumerable.Range(0, 5).Select(i => new byte[80]).ToArray();
                Encoding.ASCII.GetBytes("13800138000").CopyTo(records[0], 0);
                records[0][16 + 0] = 0x02;
                // Bit 48 is byte 6 and bit 144 is byte 18, both bit 0, inside the SMS mask.
                records[0][16 + 6] = 0x01;
                records[0][16 + 18] = 0x01;
                records[0][48 + 0] = 0x02;
                // Phone 2 has no number, but its SMS bit is still written. Phones 3 to 5 get
                // all-zero records.
                records[1][16 + 2] = 0x08;
                // Consecutive phones are written at consecutive addresses counted from
                // EEP2_SMS_NO1, one address per record.
                Assert.Equal(records.Select((record, i) => write((uint)EnumOffset.EEP2_SMS_NO1 + (uint)i, record)), session.Requests.Skip(2));
                form.Close();
            }
        }

        [Fact]
        public void EventRecordsAreWrittenPerRowAndReadBack()
        {
            using (TrackerSession session = new TrackerSession("--eep-version", "2"))
            {
                FrmCommon form = session.OpenForm();
                FrmCommon.ClsEventRow sos = form._eep2Rows.Single(row => row.EventId == (ushort)EnumOffset.EEP2_SYSTEM_EVENT_IN1_H);
                sos.txtSMSHeader.Text = "求救";
                sos.chkSMS[0].Checked = true;
                sos.chkSMS[3].Checked = true;
                sos.chkCall[4].Checked = true;
                sos.chkGPRS.Checked = true;
                sos.chkBuzzer.Checked = true;
                form.btnWriteEventCFG.PerformClick();
                // One write per grid row, 74 in all, after the two open-time requests.
                session.WaitForRequests(2 + 74);

                byte[] record = new byte[35];
                record[0] = 0x21;  // SMS boxes 0 and 3
                record[1] = 0x05;  // GPRS and buzzer
                record[2] = 0x40;  // call box 4
                // The header is UTF-16LE from byte 3. The four bytes of these two characters are
                // followed by zeros up to the 35-byte record.
                Encoding.Unicode.GetBytes("求救").CopyTo(record, 3);
                // The SOS row is the first one written.
                Assert.Equal(write(0x4001, record), session.Requests[2]);
                // The tracker logs 0x4011 as decimal 16401. A row left untouched writes 35 zero
                // bytes.
                Assert.Equal(write(0x4011, new byte[35]), session.Requests.Single(line => line.StartsWith("W 16401 ")));
                TrackerSession.WaitFor(() => form.txtLog.Text.Contains("写入成功: " + (ushort)EnumOffset.EEP2_SYSTEM_EVENT_STOP));

                // Clearing every field first ensures the values checked below come from the
                // read-back and not from what was typed.
                sos.txtSMSHeader.Text = "";
                foreach (var box in sos.chkSMS.Concat(sos.chkCall).Concat(new[] { sos.chkGPRS, sos.chkBuzzer }))
                    box.Checked = false;
                form.btnRead.PerformClick();
                TrackerSession.WaitFor(() => !form._readingdata);
                Assert.Equal("求救", sos.txtSMSHeader.Text);
                Assert.Equal(new[] { true, false, false, true, false }, sos.chkSMS.Select(box => box.Checked));
                Assert.Equal(new[] { false, false, false, false, true }, sos.chkCall.Select(box => box.Checked));
                // The photo box was never set, so it must read back unchecked.
                Assert.True(sos.chkGPRS.Checked && sos.chkBuzzer.Checked && !sos.chkPhoto.Checked);
                form.Close();
            }
        }
    }
}
