/*
 * UI tests for the event grid that FrmCommon builds in tabpanAuth. eventLabels finds one label per
 * event: the first Label inside each Panel in column 0, below the header row. boxesInRowOf counts
 * the CheckBoxes that share that label's table row. The plain-grid test checks 74 distinct events,
 * Tip tooltips, per-event box counts and that call boxes are absent. The EEP2-grid test checks
 * that channels an event lacks are shown disabled and refuse to stay ticked.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GPSLog.SerialPort;
using Xunit;

namespace GPSLog.Tests
{
    public class GridTests
    {
        private static Label[] eventLabels(FrmCommon form)
        {
            // Row 0 is excluded as the header, and each event label is taken to sit inside a Panel
            // in column 0.
            return form.tabpanAuth.Controls.OfType<Panel>()
                .Where(panel => form.tabpanAuth.GetColumn(panel) == 0 && form.tabpanAuth.GetRow(panel) > 0)
                .Select(panel => panel.Controls.OfType<Label>().First()).ToArray();
        }

        private static int boxesInRowOf(FrmCommon form, Label[] labels, string eventStr)
        {
            // Single throws unless exactly one label has that text, so this also asserts the name
            // is unique. The row is taken from the label's parent Panel.
            int row = form.tabpanAuth.GetRow(labels.Single(label => label.Text == eventStr).Parent);
            return form.tabpanAuth.Controls.OfType<CheckBox>().Count(box => form.tabpanAuth.GetRow(box) == row);
        }

        [Fact]
        public void PlainGridHasOneRowPerEventWithTooltips()
        {
            FrmCommon form = TrackerSession.NewForm();
            form.addEventRows(false);

            Label[] labels = eventLabels(form);
            Assert.Equal(74, labels.Length);
            Assert.Equal(74, labels.Select(label => label.Text).Distinct().Count());
            // toolTip1 is a private instance field, so it is read by reflection.
            ToolTip toolTip = (ToolTip)typeof(FrmCommon).GetField("toolTip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Equal(Resources.Tip.Speeding, toolTip.GetToolTip(labels.Single(label => label.Text == "超速")));
            Assert.NotEmpty(Resources.Tip.Speeding);
            Assert.All(form._chkSpeeding, box => Assert.NotNull(box));
            Assert.Equal(8, boxesInRowOf(form, labels, "超速"));        // 5 SMS, GPRS, photo, buzzer
            Assert.Equal(7, boxesInRowOf(form, labels, "终端电池低电"));  // no photo
            // The plain grid creates no call boxes, so every slot of the call array stays null.
            Assert.All(form._chkSpeedingCall, box => Assert.Null(box));
            Assert.False(form.btnWriteEventCFG.Visible);
            form.Close();
        }

        [Fact]
        public void EEP2GridLocksTheChannelsAnEventLacks()
        {
            FrmCommon form = TrackerSession.NewForm();
            form.addEventRows(true);

            Assert.Equal(74, eventLabels(form).Length);
            Assert.Equal(74, form._eep2Rows.Select(row => row.EventId).Distinct().Count());
            // Rows are looked up by EventId, which the line before shows is unique across all 74
            // rows.
            FrmCommon.ClsEventRow lowBattery = form._eep2Rows.Single(row => row.EventId == (ushort)EnumOffset.EEP2_SYSTEM_EVENT_LOW_BATT);
            Assert.Same(form._chkGPRSLowBattery, lowBattery.chkGPRS);
            Assert.True(lowBattery.chkGPRS.Enabled);
            Assert.False(lowBattery.chkPhoto.Enabled);
            Assert.NotNull(lowBattery.txtSMSHeader);
            Assert.All(lowBattery.chkCall, box => Assert.True(box.Enabled));
            // The photo box is disabled for this event, so the assert that follows expects a
            // programmatic tick not to stick.
            lowBattery.chkPhoto.Checked = true;
            Assert.False(lowBattery.chkPhoto.Checked);

            FrmCommon.ClsEventRow heartbeat = form._eep2Rows.Single(row => row.EventId == (ushort)EnumOffset.EEP2_SYSTEM_EVENT_HEARTBEAT_REPORT);
            // The heartbeat row locks every call box but leaves every SMS box usable.
            Assert.All(heartbeat.chkCall, box => Assert.False(box.Enabled));
            Assert.All(heartbeat.chkSMS, box => Assert.True(box.Enabled));
            Assert.True(form.btnWriteEventCFG.Visible);
            form.Close();
        }
    }
}
