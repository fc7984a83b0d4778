/*
 * Tests of the Sequencing Graph tab on an offline form for device 0. Reading the tab fills the
 * graph's power-up and power-down grids from the stored sequencing settings. A change reported by
 * the graph writes its register and shows in the Sequencing table. The power up/down radio chooses
 * the graph mode from bit 12 of MFR_MODE. Frame and Mode reach into the graph controls by field
 * name.
 */
using System.Windows.Forms;
using CustomClasses.CCGraph;
using Xunit;
using static Tests.FormFixture;

namespace Tests
{
    public class SequencingGraphTests
    {
        static CCSequenceMainFrame Frame(object form) { return Get<CCSequenceMainFrame>(form, "ccSequenceMainFrame1"); }

        static _CCGraphSequenceTimeBased.eChannelMode Mode(object form)
        {
            // The current mode is read from the time-based sequence control's channel manager.
            return Get<_CCGraphSequenceTimeBased>(Frame(form), "_CCGraphSequence1").GetChannelManager.channelMode;
        }

        [Fact]
        public void TabRead_FillsOneGridRowPerChannelFromTheSequencingSettings()
        {
            var form = Offline(0);
            Call(form, "ReadTab", "Sequencing Graph");

            var grid = Get<_CCGraphSequenceGrid_>(Frame(form), "_CCGraphSequenceGrid1");
            var up = Get<DataGridView>(grid, "dataGridViewPowerUp");
            var down = Get<DataGridView>(grid, "dataGridViewPowerDown");
            // One row per channel, 12 in all, and row 0 takes its name from the Sequencing grid.
            Assert.Equal(12, up.Rows.Count);
            Assert.Equal(Get<DataGridView>(form, "dgv_Seq")[0, 0].Value, up[0, 0].Value);
            Assert.Equal("Primary", up[2, 0].Value);
            Assert.Equal("500mS", up[3, 0].Value);   // TON_DELAY 2500 x 0.2 ms
            Assert.Equal("1000mS", up[4, 0].Value);  // TON_MAX 5000
            Assert.Equal("900mS", down[3, 0].Value); // TOFF_DELAY 4500
            // Channel 3 has a TOFF_DELAY of 0, shown as "0mS".
            Assert.Equal("0mS", down[3, 3].Value);
            // Channel 3 is placed in slot 3.
            Assert.Equal(3, Frame(form).ChannelSpecsList[3].slotNumber);
        }

        [Fact]
        public void GraphChange_WritesTonDelayAndShowsInTheSequencingTable()
        {
            var form = Offline(0);
            Call(form, "ReadTab", "Sequencing Graph");
            var spec = Frame(form).ChannelSpecsList[2];
            // 1234 is 04D2h, the value expected in the log line.
            spec.tOnDelay = 1234;

            // The change kind tells the form which register to write, here TON_DELAY for RS2.
            Frame(form).NotifyHostOfChange(spec, _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOnDelay);

            Assert.EndsWith("OFFLINE: 04D2h written to TON Delay(60h) for RS2\r\n", Get<TextBox>(form, "txt_Status").Text);
            Call(form, "ReadTab", "Sequencing");
            // 1234 × 0.2 = 246.8, shown in column 5 of row 2.
            Assert.Equal("246.8", Get<DataGridView>(form, "dgv_Seq")[5, 2].Value);

            // A slot move keeps the upper bits of D3h (bit 5: secondary group).
            var offline = Get<object>(form, "offline");
            byte page = 2;
            // D3h on page 2 is set to 21h: bit 5 set and slot 1.
            Call(offline, "SaveToOffline", 0, page, (byte)0xD3, 0x21L);
            spec.slotNumber = 7;
            // Bit 5 is kept and the slot becomes 7: 21h becomes 27h.
            Frame(form).NotifyHostOfChange(spec, _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_timeslot);
            var data = new byte[2];
            Call(offline, "ReadOfflineData", 0, (byte)2, (byte)0xD3, data);
            Assert.Equal(0x27, data[0]);
            Assert.EndsWith("OFFLINE: 27h written to SEQ_TIMESLOT(D3h) for RS2\r\n", Get<TextBox>(form, "txt_Status").Text);
        }

        [Fact]
        public void PowerUpDownSwitch_PicksTheGraphModeFromMfrModeBit12()
        {
            var form = Offline(0);
            var powerUp = Get<RadioButton>(form, "rb_PowerUp");
            var offline = Get<object>(form, "offline");

            // Unchecking power-up shows the time-based power-down mode.
            powerUp.Checked = false;
            Assert.Equal(_CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerDown, Mode(form));

            Set(offline, "MFR_MODE", (short)0x2008);   // SEQ bit 12 clear: PMBus (time-based)
            powerUp.Checked = true;
            Assert.Equal(_CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerUp, Mode(form));

            // Unchecking first makes the next check a real change, so the handler runs again with
            // the new MFR_MODE.
            powerUp.Checked = false;
            Set(offline, "MFR_MODE", (short)0x3008);   // bit 12 set: event-based timeslots
            powerUp.Checked = true;
            Assert.Equal(_CCGraphSequenceTimeBased.eChannelMode.eTimeSlot, Mode(form));
        }
    }
}
