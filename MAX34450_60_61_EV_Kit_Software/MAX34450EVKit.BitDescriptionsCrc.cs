/*
 * Shows bit-field descriptions for a chosen register, performs a soft reset, sets and reads the
 * adapter frequency, picks the sequence graph mode, and computes a CRC-16 over a fixed set of
 * configuration registers. Register values come either from the device through the DS3900H adapter
 * or, when offline, from offline.ReadOfflineData. Which one is used depends on the shared online
 * flag. The shared cb_Device index chooses device-specific layouts and reads. The CRC path runs in
 * a set order: it restores from flash (online only), fills the static crc_tab16 table, then walks
 * channel pages, numbered pages and page 255, folding each value into the CRC through
 * update_crc_16.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CustomClasses;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        #region Individual Bits and Description
        /// <summary>
        /// Fills the bit-description rows for the register chosen in cb_BitDes. Each case first
        /// calls BitDesRows to show only the rows it needs, then sets each row's bit-range label
        /// and its description. Rows run from the most significant field at lbl_B0 downward. For
        /// example, ON_OFF_CONFIG puts bits 7:5 in lbl_B0 and bit 0 in lbl_B5. Hidden labels keep
        /// their last text, so a case that shows n rows has to set lbl_B0 through lbl_B(n-1).
        /// </summary>
        private void cb_BitDes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both notes are cleared before the switch, so only the cases that reach an
            // unsupported device index show one again.
            lbl_60Note.Visible = false;
            lbl_50Note.Visible = false;
            switch (cb_BitDes.SelectedItem.ToString())
            {
                case "ON_OFF_CONFIG (02h)":
                    // Six rows means lbl_B0 to lbl_B5 are visible and lbl_B6 to lbl_B15 are
                    // hidden.
                    BitDesRows(6);

                    lbl_B0.Text = "7:5";
                    lbl_B0Des.Text = "Reserved";
                    lbl_B1.Text = "4";
                    lbl_B1Des.Text = "Use CONTROL/OPERATION to Turn on";
                    lbl_B2.Text = "3";
                    lbl_B2Des.Text = "OPERATION Command Enable";
                    lbl_B3.Text = "2";
                    lbl_B3Des.Text = "CONTROL enable";
                    lbl_B4.Text = "1";
                    lbl_B4Des.Text = "CONTROL POL: 0 = Active Low, 1= Active High";
                    lbl_B5.Text = "0";
                    lbl_B5Des.Text = "CONTROL: 0 = TOFF Delay, 1 = Immediate Off";
                    break;

                case "STATUS_WORD (79h)":
                    // Fifteen rows cover the 16-bit word, because 10:9 shares one row. The
                    // numbering runs the other way from ON_OFF_CONFIG: lbl_B14 is bit 0 and lbl_B0
                    // is bit 15.
                    BitDesRows(15);

                    lbl_B14.Text = "0";
                    lbl_B14Des.Text = "Reserved";
                    lbl_B13.Text = "1";
                    lbl_B13Des.Text = "CML: Communication, Memory, or Logic fault";
                    lbl_B12.Text = "2";
                    lbl_B12Des.Text = "TEMPERATURE Fault/Warn";
                    lbl_B11.Text = "3";
                    lbl_B11Des.Text = "Reserved";
                    lbl_B10.Text = "4";
                    lbl_B10Des.Text = "Reserved";
                    lbl_B9.Text = "5";
                    lbl_B9Des.Text = "VOUT_OV";
                    lbl_B8.Text = "6";
                    lbl_B8Des.Text = "SYS_OFF: A Supply has turned off";
                    lbl_B7.Text = "7";
                    lbl_B7Des.Text = "Reserved";
                    lbl_B6.Text = "8";
                    lbl_B6Des.Text = "MARGIN";
                    lbl_B5.Text = "10:9";
                    lbl_B5Des.Text = "Reserved";
                    lbl_B4.Text = "11";
                    lbl_B4Des.Text = "POWER_GOOD#";
                    lbl_B3.Text = "12";
                    lbl_B3Des.Text = "MFR: Status_MFR_Specific (page 255) fault";
                    lbl_B2.Text = "13";
                    lbl_B2Des.Text = "Reserved";
                    lbl_B1.Text = "14";
                    lbl_B1Des.Text = "Reserved";
                    lbl_B0.Text = "15";
                    lbl_B0Des.Text = "VOUT: Vout Fault/Warn or TON MAX Fault";
                    // Device index 0 reuses rows 10 and 1 and only swaps their descriptions. The
                    // visible row count stays 15.
                    if (cb_Device.SelectedIndex == 0)
                    {
                        lbl_B10.Text = "4";
                        lbl_B10Des.Text = "IOUT_OC";
                        lbl_B1.Text = "14";
                        lbl_B1Des.Text = "IOUT";
                    }

                    break;

                case "STATUS_VOUT (7Ah)":
                    BitDesRows(7);

                    lbl_B6.Text = "1:0";
                    lbl_B6Des.Text = "Reserved";
                    lbl_B5.Text = "2";
                    lbl_B5Des.Text = "TON_MAX_FAULT";
                    lbl_B4.Text = "3";
                    lbl_B4Des.Text = "Reserved";
                    lbl_B3.Text = "4";
                    lbl_B3Des.Text = "VOUT_UV_FAULT";
                    lbl_B2.Text = "5";
                    lbl_B2Des.Text = "VOUT_UV_WARN";
                    lbl_B1.Text = "6";
                    lbl_B1Des.Text = "VOUT_OV_WARN";
                    lbl_B0.Text = "7";
                    lbl_B0Des.Text = "VOUT_OV_FAULT";
                    break;

                case "STATUS_IOUT (7Bh)":
                    if (cb_Device.SelectedIndex == 0)   // Only for 50
                    {
                        BitDesRows(4);

                        lbl_B3.Text = "0:4";
                        lbl_B3Des.Text = "Reserved";
                        lbl_B2.Text = "5";
                        lbl_B2Des.Text = "IOUT_OC_WARN";
                        lbl_B1.Text = "6";
                        lbl_B1Des.Text = "Reserved";
                        lbl_B0.Text = "7";
                        lbl_B0Des.Text = "IOUT_OC_FAULT";
                    }
                    else
                    {
                        // Zero rows hides every row, so only lbl_50Note is left on view for
                        // indexes other than 0.
                        BitDesRows(0);
                        lbl_50Note.Visible = true;
                    }
                    break;

                case "STATUS_TEMPERATURE (7Dh)":
                    BitDesRows(3);

                    lbl_B2.Text = "5:0";
                    lbl_B2Des.Text = "Reserved";
                    lbl_B1.Text = "6";
                    lbl_B1Des.Text = "OT_WARN";
                    lbl_B0.Text = "7";
                    lbl_B0Des.Text = "OT_FAULT";
                    break;

                case "STATUS_CML (7Eh)":
                    BitDesRows(4);

                    lbl_B3.Text = "0";
                    lbl_B3Des.Text = "FAULT_LOG_FULL";
                    lbl_B2.Text = "5:1";
                    lbl_B2Des.Text = "Reserved";
                    lbl_B1.Text = "6";
                    lbl_B1Des.Text = "DATA_FAULT";
                    lbl_B0.Text = "7";
                    lbl_B0Des.Text = "COMM_FAULT";
                    break;

                case "STATUS_MFR_SPECIFIC (80h)":
                    // The 15 rows hold two groups. Rows 0 to 5 describe the byte read on channel
                    // pages, headed by a "PAGES 0 to 11" row in lbl_B0. Rows 6 to 14 describe the
                    // page 255 byte, headed by the "PAGE 255" row in lbl_B6.
                    BitDesRows(15);

                    lbl_B5.Text = "1:0";
                    lbl_B5Des.Text = "Reserved";
                    lbl_B4.Text = "2";
                    lbl_B4Des.Text = "POWER_GOOD#";
                    lbl_B3.Text = "3";
                    lbl_B3Des.Text = "MARGIN_FAULT";
                    lbl_B2.Text = "6:4";
                    lbl_B2Des.Text = "Reserved";
                    lbl_B1.Text = "7";
                    lbl_B1Des.Text = "OFF";
                    lbl_B0.Text = "PAGES";
                    lbl_B0Des.Text = "0 to 11";
                    lbl_B14.Text = "0";
                    lbl_B14Des.Text = "Reserved";
                    lbl_B13.Text = "1";
                    lbl_B13Des.Text = "Reserved";
                    lbl_B12.Text = "2";
                    lbl_B12Des.Text = "Reserved";
                    lbl_B11.Text = "3";
                    lbl_B11Des.Text = "CONTROL#";
                    lbl_B10.Text = "4";
                    lbl_B10Des.Text = "WATCHDOG_INT";
                    lbl_B9.Text = "5";
                    lbl_B9Des.Text = "Reserved";
                    lbl_B8.Text = "6";
                    lbl_B8Des.Text = "FAULT_INPUT";
                    lbl_B7.Text = "7";
                    lbl_B7Des.Text = "LOCK";
                    lbl_B6.Text = "PAGE";
                    lbl_B6Des.Text = "255";
                    // For index 1, four of the page 255 rows that are otherwise Reserved get their
                    // own names. The bit numbers are unchanged.
                    if (cb_Device.SelectedIndex == 1)   // Only for 61
                    {
                        lbl_B14.Text = "0";
                        lbl_B14Des.Text = "ALARM0";
                        lbl_B13.Text = "1";
                        lbl_B13Des.Text = "ALARM1";
                        lbl_B12.Text = "2";
                        lbl_B12Des.Text = "WDO";
                        lbl_B9.Text = "5";
                        lbl_B9Des.Text = "FAULT2_INPUT";
                    }
                    break;

                case "MFR_MODE (D1h)":
                    // The 12-row layout set here is the one shown for index 1. Indexes 0 and 2
                    // overwrite some of its rows below.
                    BitDesRows(12);

                    lbl_B11.Text = "0";
                    lbl_B11Des.Text = "ALARM_CLR";
                    lbl_B10.Text = "1";
                    lbl_B10Des.Text = "FAULT2_IGNORE";
                    lbl_B9.Text = "3:2";
                    lbl_B9Des.Text = "ADC_AVERAGE [1:0]";
                    lbl_B8.Text = "4";
                    lbl_B8Des.Text = "FAULT_IGNORE";
                    lbl_B7.Text = "5";
                    lbl_B7Des.Text = "DUAL_SEQ: 0 = Single, 1 = Dual";
                    lbl_B6.Text = "7:6";
                    lbl_B6Des.Text = "ADC_TIME [1:0]";
                    lbl_B5.Text = "9:8";
                    lbl_B5Des.Text = "Reserved";
                    lbl_B4.Text = "10";
                    lbl_B4Des.Text = "LOCK";
                    lbl_B3.Text = "11";
                    lbl_B3Des.Text = "SOFT_RESET";
                    lbl_B2.Text = "12";
                    lbl_B2Des.Text = "SEQ: 0 = PMBus, 1 = Event";
                    lbl_B1.Text = "13";
                    lbl_B1Des.Text = "ALERT Enable";
                    lbl_B0.Text = "15:14";
                    lbl_B0Des.Text = "Reserved";
                    // Index 0 renames bits 0 and 1 and marks bit 5 Reserved. Index 2 marks all
                    // three Reserved.
                    if (cb_Device.SelectedIndex == 0)
                    {
                        lbl_B11.Text = "0";
                        lbl_B11Des.Text = "OC_LEVEL";
                        lbl_B10.Text = "1";
                        lbl_B10Des.Text = "OC_MODE";
                        lbl_B7.Text = "5";
                        lbl_B7Des.Text = "Reserved";
                    }
                    else if (cb_Device.SelectedIndex == 2)
                    {
                        lbl_B7.Text = "5";
                        lbl_B7Des.Text = "Reserved";
                        lbl_B10.Text = "1";
                        lbl_B10Des.Text = "Reserved";
                        lbl_B11.Text = "0";
                        lbl_B11Des.Text = "Reserved";
                    }
                    break;

                case "MFR_PSEN_CONFIG (D2h)":
                    BitDesRows(4);

                    lbl_B3.Text = "0";
                    lbl_B3Des.Text = "OVERRIDE (GPO Mode)";
                    lbl_B2.Text = "5:1";
                    lbl_B2Des.Text = "Reserved";
                    lbl_B1.Text = "6";
                    lbl_B1Des.Text = "PSEN_HI_LO: 0 = Active Low, 1 = Active High";
                    lbl_B0.Text = "7";
                    lbl_B0Des.Text = "PSEN_PP_OD: 0 = Push-Pull, 1 = Open Drain";
                    break;

                case "MFR_SEQ_TIMESLOT (D3h)":
                    // This two-row layout applies to indexes 0 and 2. For index 1 it is replaced
                    // by the four-row layout below, because calling BitDesRows again resets
                    // visibility from scratch.
                    BitDesRows(2);

                    lbl_B1.Text = "3:0";
                    lbl_B1Des.Text = "TIMESLOT[3:0]";
                    lbl_B0.Text = "7:4";
                    lbl_B0Des.Text = "Reserved";
                    if (cb_Device.SelectedIndex == 1)   // Only for 61
                    {
                        BitDesRows(4);

                        lbl_B3.Text = "3:0";
                        lbl_B3Des.Text = "TIMESLOT[3:0]";
                        lbl_B2.Text = "4";
                        lbl_B2Des.Text = "Reserved";
                        lbl_B1.Text = "5";
                        lbl_B1Des.Text = "GROUP: 0 = Primary, 1 = Secondary";
                        lbl_B0.Text = "7:6";
                        lbl_B0Des.Text = "Reserved";
                    }
                    break;
                case "MFR_NV_LOG_CONFIG (D8h)":
                    BitDesRows(8);

                    lbl_B7.Text = "5:0";
                    lbl_B7Des.Text = "Reserved";
                    lbl_B6.Text = "6";
                    lbl_B6Des.Text = "NV_LOG_FAULT";
                    lbl_B5.Text = "8:7";
                    lbl_B5Des.Text = "NV_LOG_DEPTH [1:0]";
                    lbl_B4.Text = "9";
                    lbl_B4Des.Text = "NV_LOG_OVERWRITE";
                    lbl_B3.Text = "10";
                    lbl_B3Des.Text = "NV_LOG_TO_CONFIG";
                    lbl_B2.Text = "13:11";
                    lbl_B2Des.Text = "Reserved";
                    lbl_B1.Text = "14";
                    lbl_B1Des.Text = "CLEAR_NV_FAULT_LOG";
                    lbl_B0.Text = "15";
                    lbl_B0Des.Text = "FORCE_NV_FAULT_LOG";
                    break;

                case "MFR_FAULT_RESPONSE (D9h)":
                    BitDesRows(8);

                    lbl_B7.Text = "1:0";
                    lbl_B7Des.Text = "VOUT_OV_FAULT_LIMIT_RESPONSE [1:0]";
                    lbl_B6.Text = "3:2";
                    lbl_B6Des.Text = "VOUT_UV_FAULT_LIMIT_RESPONSE [1:0]";
                    lbl_B5.Text = "5:4";
                    lbl_B5Des.Text = "TON_MAX_FAULT_LIMIT_RESPONSE [1:0]";
                    lbl_B4.Text = "7:6";
                    lbl_B4Des.Text = "OT_FAULT_LIMIT_RESPONSE [1:0]";
                    lbl_B3.Text = "11:8";
                    lbl_B3Des.Text = "ALARM CONFIG [3:0]";
                    lbl_B2.Text = "13:12";
                    lbl_B2Des.Text = "FILTER [1:0]";
                    lbl_B1.Text = "14";
                    lbl_B1Des.Text = "GLOBAL";
                    lbl_B0.Text = "15";
                    lbl_B0Des.Text = "NV_LOG";
                    if (cb_Device.SelectedIndex == 0)   // Only for 50
                    {
                        // Growing to nine rows shifts every field down one row. Rows 0 to 2 keep
                        // the shared NV_LOG, GLOBAL and FILTER labels, and rows 3 to 8 are
                        // rewritten with the IOUT_OC field added at 9:8.
                        BitDesRows(9);

                        lbl_B8.Text = "1:0";
                        lbl_B8Des.Text = "VOUT_OV_FAULT_LIMIT_RESPONSE [1:0]";
                        lbl_B7.Text = "3:2";
                        lbl_B7Des.Text = "VOUT_UV_FAULT_LIMIT_RESPONSE [1:0]";
                        lbl_B6.Text = "5:4";
                        lbl_B6Des.Text = "TON_MAX_FAULT_LIMIT_RESPONSE [1:0]";
                        lbl_B5.Text = "7:6";
                        lbl_B5Des.Text = "OT_FAULT_LIMIT_RESPONSE [1:0]";
                        lbl_B4.Text = "9:8";
                        lbl_B4Des.Text = "IOUT_OC_FAULT_LIMIT_RESPONSE [1:0]";
                        lbl_B3.Text = "11:10";
                        lbl_B3Des.Text = "Reserved";
                    }
                    else if (cb_Device.SelectedIndex == 2)
                    {
                        lbl_B3.Text = "11:8";
                        lbl_B3Des.Text = "Reserved";
                    }
                    break;

                case "MFR_MARGIN_CONFIG (DFh)":
                    BitDesRows(4);

                    lbl_B3.Text = "6:0";
                    lbl_B3Des.Text = "DAC_VALUE";
                    lbl_B2.Text = "13:7";
                    lbl_B2Des.Text = "Reserved";
                    lbl_B1.Text = "14";
                    lbl_B1Des.Text = "OPEN_LOOP";
                    lbl_B0.Text = "15";
                    lbl_B0Des.Text = "SLOPE: 0 = NEG, 1 = POS";
                    if (cb_Device.SelectedIndex == 0)   // Only for 50
                    {
                        // Growing to six rows keeps rows 0 and 1 (SLOPE, OPEN_LOOP) and replaces
                        // rows 2 to 5 with the index 0 layout.
                        BitDesRows(6);

                        lbl_B5.Text = "6:0";
                        lbl_B5Des.Text = "SEED [6:0]";
                        lbl_B4.Text = "11:7";
                        lbl_B4Des.Text = "Reserved";
                        lbl_B3.Text = "12";
                        lbl_B3Des.Text = "HI_LO";
                        lbl_B2.Text = "13";
                        lbl_B2Des.Text = "OVERRIDE";
                    }
                    break;

                case "MFR_TEMP_SENSOR_CONFIG (F0h)":
                    BitDesRows(2);

                    lbl_B1.Text = "14:0";
                    lbl_B1Des.Text = "Reserved";
                    lbl_B0.Text = "15";
                    lbl_B0Des.Text = "ENABLE";
                    break;
                case "MFR_GPO_CONFIG (FBh)":         // Only for 61
                    // Indexes other than 1 show no rows and display lbl_60Note instead.
                    // MFR_WATCHDOG_CONFIG below follows the same pattern.
                    if (cb_Device.SelectedIndex == 1)    // Only for 61
                    {
                        BitDesRows(16);

                        lbl_B15.Text = "0";
                        lbl_B15Des.Text = "GPO0_HI_LO";
                        lbl_B14.Text = "1";
                        lbl_B14Des.Text = "GPO1_HI_LO";
                        lbl_B13.Text = "2";
                        lbl_B13Des.Text = "GPO2_HI_LO";
                        lbl_B12.Text = "3";
                        lbl_B12Des.Text = "GPO3_HI_LO";
                        lbl_B11.Text = "4";
                        lbl_B11Des.Text = "GPO4_HI_LO";
                        lbl_B10.Text = "5";
                        lbl_B10Des.Text = "GPO5_HI_LO";
                        lbl_B9.Text = "6";
                        lbl_B9Des.Text = "GPO6_HI_LO";
                        lbl_B8.Text = "7";
                        lbl_B8Des.Text = "GPO7_HI_LO";
                        lbl_B7.Text = "8";
                        lbl_B7Des.Text = "GPO0_OVERRIDE";
                        lbl_B6.Text = "9";
                        lbl_B6Des.Text = "GPO1_OVERRIDE";
                        lbl_B5.Text = "10";
                        lbl_B5Des.Text = "GPO2_OVERRIDE";
                        lbl_B4.Text = "11";
                        lbl_B4Des.Text = "GPO3_OVERRIDE";
                        lbl_B3.Text = "12";
                        lbl_B3Des.Text = "GPO4_OVERRIDE";
                        lbl_B2.Text = "13";
                        lbl_B2Des.Text = "GPO5_OVERRIDE";
                        lbl_B1.Text = "14";
                        lbl_B1Des.Text = "GPO6_OVERRIDE";
                        lbl_B0.Text = "15";
                        lbl_B0Des.Text = "GPO7_OVERRIDE";
                    }
                    else
                    {
                        BitDesRows(0);
                        lbl_60Note.Visible = true;
                    }
                    break;

                case "MFR_WATCHDOG_CONFIG (FDh)":
                    if (cb_Device.SelectedIndex == 1)    // Only for 61
                    {
                        BitDesRows(8);

                        lbl_B7.Text = "0";
                        lbl_B7Des.Text = "WD_ENABLE";
                        lbl_B6.Text = "1";
                        lbl_B6Des.Text = "WD_MODE";
                        lbl_B5.Text = "2";
                        lbl_B5Des.Text = "WD_TOGGLE";
                        lbl_B4.Text = "3";
                        lbl_B4Des.Text = "WD_WDO_MR";
                        lbl_B3.Text = "7:4";
                        lbl_B3Des.Text = "Reserved";
                        lbl_B2.Text = "11:8";
                        lbl_B2Des.Text = "WD_TIMEOUT [3:0]";
                        lbl_B1.Text = "12";
                        lbl_B1Des.Text = "Reserved";
                        lbl_B0.Text = "15:13";
                        lbl_B0Des.Text = "WD_STARTUP [2:0]";
                    }
                    else
                    {
                        BitDesRows(0);
                        lbl_60Note.Visible = true;
                    }
                    break;

                // An item not listed here leaves the rows and texts from the previous selection on
                // screen, with both notes hidden.
                default:
                    break;
            }
        }

        /// <summary>
        /// Makes the first row label pairs visible and hides the rest. The flags array starts all
        /// false, and indexes 0 to row-1 are set true. For example, row 4 shows lbl_B0 to lbl_B3
        /// and hides lbl_B4 to lbl_B15. A value of zero or less hides every pair.
        /// </summary>
        void BitDesRows(int row)
        {
            bool[] b = new bool[16];
            // A count above 16 would run past the 16-entry array, so the method returns and leaves
            // visibility as it was.
            if (row > 16)
                return;
            for (int i = 0; i < row; i++)
            {
                b[i] = true;
            }
            lbl_B0Des.Visible = b[0];
            lbl_B0.Visible = b[0];

            lbl_B1Des.Visible = b[1];
            lbl_B1.Visible = b[1];

            lbl_B2Des.Visible = b[2];
            lbl_B2.Visible = b[2];

            lbl_B3Des.Visible = b[3];
            lbl_B3.Visible = b[3];

            lbl_B4Des.Visible = b[4];
            lbl_B4.Visible = b[4];

            lbl_B5Des.Visible = b[5];
            lbl_B5.Visible = b[5];

            lbl_B6Des.Visible = b[6];
            lbl_B6.Visible = b[6];

            lbl_B7Des.Visible = b[7];
            lbl_B7.Visible = b[7];

            lbl_B8Des.Visible = b[8];
            lbl_B8.Visible = b[8];

            lbl_B9Des.Visible = b[9];
            lbl_B9.Visible = b[9];

            lbl_B10Des.Visible = b[10];
            lbl_B10.Visible = b[10];

            lbl_B11Des.Visible = b[11];
            lbl_B11.Visible = b[11];

            lbl_B12Des.Visible = b[12];
            lbl_B12.Visible = b[12];

            lbl_B13Des.Visible = b[13];
            lbl_B13.Visible = b[13];

            lbl_B14Des.Visible = b[14];
            lbl_B14.Visible = b[14];

            lbl_B15Des.Visible = b[15];
            lbl_B15.Visible = b[15];
        }
        #endregion

        /// <summary>
        /// Toggles the SOFT_RESET bit of MFR_MODE (D1h) by read-modify-write. The word is read
        /// once, and the same two bytes are then written back three times with only that bit
        /// changed.
        /// </summary>
        private void btn_SoftReset_Click(object sender, EventArgs e)
        {
            bool b = false;
            byte[] tmp = new byte[2];
            // Turns polling off through its menu item, so that polling does not use the adapter
            // while the reset sequence runs.
            if (polling)
                offToolStripMenuItem.PerformClick();
            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            // The failure flag is OR-ed after each transfer. No write is attempted after a failed
            // read, and any single failure reports the whole reset as failed.
            b |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD1, ref tmp);
            if (b)
            {
                txt_Status.Text += "Soft Reset failed!\r\n";
                return;
            }
            // tmp[1] is the high byte of the 16-bit word, so 0x08 there is word bit 11. That is
            // the bit labelled SOFT_RESET in the MFR_MODE descriptions. All other bits are written
            // back exactly as read.
            tmp[1] |= 0x08;
            b |= !DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD1, tmp);

            // 0xF7 clears only bit 3 of the high byte. The written sequence is therefore bit 11
            // set, cleared, then set again.
            tmp[1] &= 0xF7;
            b |= !DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD1, tmp);

            tmp[1] |= 0x08;
            b |= !DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD1, tmp);

            if (b)
            {
                txt_Status.Text += "Soft Reset failed!\r\n";
                return;
            }
            txt_Status.Text += String.Format("Soft Reset Complete\r\n");
        }

        #region DataGridView selection change
        /// <summary>
        /// Each SelectionChanged handler in this region unselects its grid's current cell, so a
        /// cell the user clicks is not left highlighted.
        /// </summary>
        private void dgv_MonVolt_SelectionChanged(object sender, EventArgs e)
        {
            dgv_MonVolt.CurrentCell.Selected = false;
        }

        private void dgv_MonCurrent_SelectionChanged(object sender, EventArgs e)
        {
            dgv_MonCurrent.CurrentCell.Selected = false;
        }

        private void dgv_MonTemp_SelectionChanged(object sender, EventArgs e)
        {
            dgv_MonTemp.CurrentCell.Selected = false;
        }

        private void dgv_Seq_SelectionChanged(object sender, EventArgs e)
        {
            dgv_Seq.CurrentCell.Selected = false;
        }

        private void dgv_MarginVolt_SelectionChanged(object sender, EventArgs e)
        {
            dgv_MarginVolt.CurrentCell.Selected = false;
        }

        private void dgv_StatVolt_SelectionChanged(object sender, EventArgs e)
        {
            dgv_StatVolt.CurrentCell.Selected = false;
        }

        private void dgv_StatusCurrent_SelectionChanged(object sender, EventArgs e)
        {
            dgv_StatusCurrent.CurrentCell.Selected = false;
        }

        private void dgv_StatusTemp_SelectionChanged(object sender, EventArgs e)
        {
            dgv_StatusTemp.CurrentCell.Selected = false;
        }

        private void dgv_misc_SelectionChanged(object sender, EventArgs e)
        {
            dgv_misc.CurrentCell.Selected = false;
        }

        private void dgv_FaultLog_SelectionChanged(object sender, EventArgs e)
        {
            dgv_FaultLog.CurrentCell.Selected = false;
        }

        private void dgv_Registers_SelectionChanged(object sender, EventArgs e)
        {
            dgv_Registers.CurrentCell.Selected = false;
        }

        private void dgv_IDCommands_SelectionChanged(object sender, EventArgs e)
        {
            dgv_IDCommands.CurrentCell.Selected = false;
        }
        private void dgv_DataGraphVolt_SelectionChanged(object sender, EventArgs e)
        {
            dgv_DataGraphVolt.CurrentCell.Selected = false;
        }

        private void dgv_DataGraphTemp_SelectionChanged(object sender, EventArgs e)
        {
            dgv_DataGraphTemp.CurrentCell.Selected = false;
        }

        private void dgv_DataGraphCurrent_SelectionChanged(object sender, EventArgs e)
        {
            dgv_DataGraphCurrent.CurrentCell.Selected = false;
        }

        private void dgv_DataGraphPower_SelectionChanged(object sender, EventArgs e)
        {
            dgv_DataGraphPower.CurrentCell.Selected = false;
        }
        #endregion

        /// <summary>
        /// Sends the control's value to the adapter as the frequency byte. Unlike the CRC path, it
        /// does not check the online flag; it needs only the adapter.
        /// </summary>
        private void ud_SetFreq_ValueChanged(object sender, EventArgs e)
        {
            bool b = false;
            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            // The decimal Value is cast to byte, so the control's range has to stay within 0 to
            // 255.
            b |= !DS3900H.FrequencySet((byte)ud_SetFreq.Value);
            if (b)
            {
                txt_Status.Text += "Frequency Set Failed\r\n";
                return;
            }
            // The value is logged in two-digit hex. For example, 26 is logged as "Frequency set to
            // 1Ah".
            txt_Status.Text += String.Format("Frequency set to {0}h\r\n", ((byte)ud_SetFreq.Value).ToString("X2"));
        }

        private void btn_ReadFreq_Click(object sender, EventArgs e)
        {
            bool b = false;
            byte val = 0;
            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            b |= !DS3900H.FrequencyGet(ref val);
            // The control is updated only after a successful read. When the read value differs
            // from the current one, setting Value raises ud_SetFreq_ValueChanged, which writes
            // that value back to the adapter and logs it. A value outside the control's Minimum
            // and Maximum throws.
            if (b)
            {
                txt_Status.Text += "Frequency Read Failed\r\n";
                return;
            }
            ud_SetFreq.Value = val;
            // A read of 0x1A is logged as "Frequency Read: 1Ah".
            txt_Status.Text += String.Format("Frequency Read: {0}h\r\n", val.ToString("X2"));
        }

        /// <summary>
        /// Chooses the sequence graph mode. When the power-up button is checked, bit 12 of MFR_MODE
        /// (D1h) selects time-slot mode when set and time-based power-up mode when clear. Otherwise
        /// power-down mode is used.
        /// </summary>
        private void rb_PowerUp_CheckedChanged(object sender, EventArgs e)
        {
            bool b = false;
            byte[] mfrMode = new byte[2];

            // Online, the word comes from the device. Offline, it comes from the stored data for
            // the selected device at page 0. The offline call's return value is OR-ed in without
            // negation, so it counts as a failure flag.
            if (online)
            {
                if (DS3900H.DS3900HPresent())
                    b |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD1, ref mfrMode);
                else
                {
                    txt_Status.Text += "Device not found.\r\n";
                    return;
                }
            }
            else
                b |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0, 0xD1, ref mfrMode);
            // The read result matters only when the power-up button is checked. When it is
            // unchecked, a failed read is ignored and power-down mode is set.
            if (rb_PowerUp.Checked)
            {
                if (b)
                {
                    txt_Status.Text += "Read MFR_MODE(D1h) Failed!\r\n";
                    return;
                }
                // mfrMode[1] is the high byte, so 0x10 is word bit 12, the bit labelled "SEQ: 0 =
                // PMBus, 1 = Event" in the MFR_MODE descriptions.
                if ((mfrMode[1] & 0x10) != 0)
                    ccSequenceMainFrame1.ChangeGraphMode(CustomClasses.CCGraph._CCGraphSequenceTimeBased.eChannelMode.eTimeSlot);
                else
                    ccSequenceMainFrame1.ChangeGraphMode(CustomClasses.CCGraph._CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerUp);
            }
            else
                ccSequenceMainFrame1.ChangeGraphMode(CustomClasses.CCGraph._CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerDown);
        }

        /// <summary>
        /// Runs CalculateCRC and shows the result. The adapter is required only when online;
        /// offline, the CRC is built entirely from stored data.
        /// </summary>
        private void btn_CalCRC_Click(object sender, EventArgs e)
        {
            bool b = false;
            ushort crc = 0;
            if (online && !DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            // CalculateCRC returns true on failure, so b here is a failure flag, not a success
            // flag.
            b = CalculateCRC(ref crc);
            // The "OFFLINE: " prefix is written before either outcome message, so it joins onto
            // whichever message follows.
            if (!online)
                txt_Status.Text += "OFFLINE: ";

            if (!b)
            {
                // The CRC is shown as four hex digits with an h suffix. For example, 0x3B2F is
                // shown as "3B2Fh".
                txt_CRC.Text = crc.ToString("X4") + "h";
                txt_Status.Text += "Calculate CRC complete\r\n";
            }
            else
            {
                txt_Status.Text += "Calculate CRC Failed!\r\n";
            }
        }

        #region CalculateCRC
        // CalculateCRC needs a method to write and read using DS39XX as well as offline data
        bool CalculateCRC(ref ushort CRC)
        {
            // Builds the CRC and returns true if any step failed. The CRC is still computed from
            // whatever was read, even after a failed transfer. Every value goes through
            // update_crc_16 as two bytes, low byte first, including one-byte registers whose high
            // byte is zero. The result depends on the exact order of pages and commands, so
            // reordering any list below changes the CRC.
            bool b = false;
            // These two commands are read on page 255 only for device index 1, at the end of the
            // walk.
            byte[] excludeCommands247 = new byte[2] { 0xFB, 0xFD };
            // Sixteen commands are read on every channel page. D2h and D3h are read as one byte
            // and the rest as two bytes.
            byte[] commands8 = new byte[16] { 0x25, 0x26, 0x2A, 0x40, 0x42, 0x43, 0x44, 0x5E, 0x5F,
                                              0x60, 0x62, 0x64, 0xD2, 0xD3, 0xD9, 0xDF
                                            };
            // These are the 16-bit commands read on each of the five numbered pages walked after
            // the channel pages.
            byte[] commands16 = new byte[3] { 0x4F, 0x51, 0xF0 };

            // On page 255, 02h is read as one byte and the other four as 16-bit words. The array
            // length also sets the number of numbered pages walked before page 255.
            byte[] commandsPage255_8 = new byte[5] { 0x02, 0xD1, 0xD8, 0xDA, 0xDB };
            byte page;
            byte[] tmp = new byte[2];
            int i, j;
            uint data;

            // Online, RestoreFromFlash runs first and its result is OR-ed in directly as a failure
            // flag. A failure returns true before the CRC is reset.
            if (online)
                b |= RestoreFromFlash();
            if (b)
                return true;
            // The CRC starts from zero, with no initial value and no final XOR.
            CRC = 0;

            // The static table is rebuilt on every call. The contents are the same each time, and
            // it must be filled before the first update_crc_16 call.
            init_crc16_tab();

            #region Channel page commands                
            page = 0x00;
            // Channel pages run from 0 to numChannels-1.
            for (; page < numChannels; page++ )
            {
                // tmp doubles as the PAGE write buffer and the read buffer. Because the reads
                // overwrite tmp[0], the page number is reloaded at the top of each loop before it
                // is written to command 00h.
                tmp[0] = page;
                if (online && DS3900H.DS3900HPresent())
                    b |= !DS3900H.I2CPacketWrite(slaveAddress, 0x01, 0x00, tmp);

                for (i = 0; i < commands8.Length; i++)
                {
                    // For a one-byte read, only tmp[0] is used. Whatever tmp[1] still holds from
                    // an earlier read is ignored.
                    if (commands8[i] == 0xD2 || commands8[i] == 0xD3)
                    {
                        if (online && DS3900H.DS3900HPresent())
                            b |= !DS3900H.I2CPacketRead(slaveAddress, 1, commands8[i], ref tmp);
                        else
                            b |= offline.ReadOfflineData(cb_Device.SelectedIndex, page, commands8[i], ref tmp);
                        data = tmp[0];
                    }
                    else
                    {
                        if (online && DS3900H.DS3900HPresent())
                            b |= !DS3900H.I2CPacketRead(slaveAddress, 2, commands8[i], ref tmp);
                        else
                            b |= offline.ReadOfflineData(cb_Device.SelectedIndex, page, commands8[i], ref tmp);
                        // The word is little-endian: tmp[0] is the low byte. For example, tmp =
                        // {0x34, 0x12} gives data 0x1234.
                        data = (uint)(tmp[1] << 8) + tmp[0];
                    }
                    CRC = update_crc_16(CRC, data);
                }
            }
            #endregion

            #region Page 255 commands
            // Five numbered pages are walked. Device index 2 uses pages 17 to 21, and other
            // indexes use pages 13 to 17. For example, i = 0 gives page 13 for index 0.
            for (i = 0; i < commandsPage255_8.Length; i++)
            {
                if (cb_Device.SelectedIndex == 2)
                    page = (byte)(i + 17);
                else
                    page = (byte)(i + 13);
                tmp[0] = page;
                if (online && DS3900H.DS3900HPresent())
                    b |= !DS3900H.I2CPacketWrite(slaveAddress, 0x01, 0x00, tmp);

                // Each numbered page adds three 16-bit values, 4Fh, 51h and F0h, in that order.
                for (j = 0; j < commands16.Length; j++)
                {
                    if (online && DS3900H.DS3900HPresent())
                        b |= !DS3900H.I2CPacketRead(slaveAddress, 2, commands16[j], ref tmp);
                    else
                        b |= offline.ReadOfflineData(cb_Device.SelectedIndex, page, commands16[j], ref tmp);
                    data = (uint)(tmp[1] << 8) + tmp[0];
                    CRC = update_crc_16(CRC, data);
                }
            }
            #region Page 255
            // Online, PAGE is set to 0xFF before the page 255 reads. Offline, page 0xFF is passed
            // straight to ReadOfflineData.
            tmp[0] = 0xFF;
            if (online && DS3900H.DS3900HPresent())
            {
                b |= !DS3900H.I2CPacketWrite(slaveAddress, 0x01, 0x00, tmp);
                b |= !DS3900H.I2CPacketRead(slaveAddress, 1, commandsPage255_8[0], ref tmp);
            }
            else
                b |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0xFF, commandsPage255_8[0], ref tmp);
            // Only the low byte of the one-byte 02h read is used. update_crc_16 then also folds in
            // a zero high byte.
            CRC = update_crc_16(CRC, tmp[0]);
            // The loop starts at 1 because element 0 (02h) was read above as a single byte.
            for (j = 1; j < commandsPage255_8.Length; j++)
            {
                if (online && DS3900H.DS3900HPresent())
                    b |= !DS3900H.I2CPacketRead(slaveAddress, 2, commandsPage255_8[j], ref tmp);
                else
                    b |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0xFF, commandsPage255_8[j], ref tmp);
                data = (uint)(tmp[1] << 8) + tmp[0];
                CRC = update_crc_16(CRC, data);
            }
            // The following are specific to 61            
            if (cb_Device.SelectedIndex == 1)
            {
                // Offline, the device index 1 is passed as a constant. This matches the check
                // above, which lets only index 1 reach here.
                if (online && DS3900H.DS3900HPresent())
                    b |= !DS3900H.I2CPacketRead(slaveAddress, 2, excludeCommands247[0], ref tmp);
                else
                    b |= offline.ReadOfflineData(1, 0xFF, excludeCommands247[0], ref tmp);
                data = (uint)(tmp[1] << 8) + tmp[0];
                CRC = update_crc_16(CRC, data);
                if (online && DS3900H.DS3900HPresent())
                    b |= !DS3900H.I2CPacketRead(slaveAddress, 2, excludeCommands247[1], ref tmp);
                else
                    b |= offline.ReadOfflineData(1, 0xFF, excludeCommands247[1], ref tmp);
                data = (uint)(tmp[1] << 8) + tmp[0];
                CRC = update_crc_16(CRC, data);
            }
            #endregion
            #endregion

            return b;
        }

        #region CRC update includes crc16 macro.h, crc16 tab.h
        //  A couple constants to control the CRC16 calculation
        const int bit0 = 0x0001;
        /// <summary>
        /// 0xA001 is the bit-reversed form of the CRC-16 polynomial 0x8005. It is used with right
        /// shifts, processing the least significant bit first.
        /// </summary>
        const int crc16 = 0xA001;       // crc16
        /// <summary>
        /// A 256-entry lookup table shared by all instances. init_crc16_tab fills it, and
        /// update_crc_16 reads it. Until it is filled, every entry is zero.
        /// </summary>
        static ushort[] crc_tab16 = new ushort[256];

        /// <summary>
        /// Computes the CRC of each possible byte value by eight right-shift steps. For i = 1, the
        /// first step XORs in 0xA001, and the next seven steps give 0xC0C1. For i = 0, no step ever
        /// sets the low bit, so the entry stays 0.
        /// </summary>
        private static void init_crc16_tab()
        {
            for (int i = 0; i < 256; i++)
            {
                int j;
                ushort crc = 0;
                ushort c = (ushort)(i);

                for (j = 0; j < 8; j++)
                {
                    // The lowest bits of the running CRC and the remaining input are compared.
                    // When they differ, the polynomial is XORed in after the shift.
                    if (((crc ^ c) & bit0) != 0)
                        crc = (ushort)((crc >> 1) ^ crc16);
                    else
                        crc = (ushort)(crc >> 1);

                    c = (ushort)(c >> 1);
                }

                // Entry i is the CRC contribution of byte i when the CRC starts at zero.
                crc_tab16[i] = crc;
            }
        }

        /// <summary>
        /// Folds the low 16 bits of c into crc as two bytes, low byte first. Each byte uses the
        /// table step crc = (crc &gt;&gt; 8) ^ table[(crc ^ byte) &amp; 0xFF]. For example,
        /// starting from crc 0 with c = 1, the low byte gives table[1] = 0xC0C1, and the zero high
        /// byte is then processed from there. Any bits of c above 16 are dropped.
        /// </summary>
        private ushort update_crc_16(ushort crc, uint c)
        {
            ushort tmp;
            ushort xor;

            // Low byte first. The order of the two bytes is part of the result, so swapping them
            // gives a different CRC.
            xor = (ushort)(c & 0x00ff);
            tmp = (ushort)(crc ^ xor);
            crc = (ushort)((crc >> 8) ^ crc_tab16[tmp & 0xff]);

            // The high byte is masked and shifted down to 0 to 255 before it is folded in as the
            // second byte.
            xor = (ushort)(c & 0xff00);
            xor = (ushort)(xor >> 8);
            tmp = (ushort)(crc ^ xor);
            crc = (ushort)((crc >> 8) ^ crc_tab16[tmp & 0xff]);

            return crc;
        }
        #endregion

        #endregion

    }
}
