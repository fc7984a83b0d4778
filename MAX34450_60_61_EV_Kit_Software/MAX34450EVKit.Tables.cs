/*
 * Fills the form's grids with their starting rows and placeholder values, and adds register names
 * and hex codes to column-header tooltips. buildTables runs as a single pass, grid by grid: it
 * adds rows in a fixed order and then writes default cell values by row and column index, so the
 * indexes used here set each grid's layout. One 16-entry string array is reused for row labels
 * across grids, and a 16-entry bool array supplies initial checkbox values. The register grid is
 * scanned once after all its rows exist, to store each register's byte width and lock rows marked
 * read-only. The fault-log grid ends as a fixed table of byte offsets, field names, raw hex and
 * decoded defaults.
 */
namespace MAX34450_60_61_EV_Kit_Software
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MAX34450EVKit : System.Windows.Forms.Form
    {
        /// <summary>
        /// This function initializes all of the DataGridViews and FaultLog datagridview.
        /// </summary>
        private void buildTables()
        {
            // Label buffer shared by every grid below. Each section overwrites only the entries it
            // needs, and later entries keep older labels. Each loop bound must therefore match the
            // number of names just written. For example, dgv_misc writes indices 0 to 10 over
            // "RS0" to "RS15"; a bound of 12 would show "RS11" as its last row.
            string[] rowName = new string[16];

            // Checkbox values for the first column of the graph grids. Every entry used is set to
            // true just before use, so the array's default false values are never read.
            bool[] yes_no = new bool[16];

            //
            // Voltage ToolTips
            //
            this.HeaderNominal.ToolTipText += "\r\nMFR_CHANNEL_NOMINAL (EAh)";
            // Each += adds a line break and a command name with its hex code to tooltip text
            // already on the column. Calling buildTables a second time would add the same text
            // again.
            this.HeaderResistive.ToolTipText += "\r\nVOUT_SCALE_MONITOR (2Ah)";
            this.HeaderUVFault.ToolTipText += "\r\nVOUT_UV_FAULT (44h)";
            this.HeaderUVWarn.ToolTipText += "\r\nVOUT_UV_WARN (43h)";
            this.HeaderOVFault.ToolTipText += "\r\nVOUT_OV_FAULT (40h)";
            this.HeaderOVWarn.ToolTipText += "\r\nVOUT_OV_WARN (42h)";
            this.HeaderPGOn.ToolTipText += "\r\nPOWER_GOOD_ON (5Eh)";
            this.HeaderPGOff.ToolTipText += "\r\nPOWER_GOOD_OFF (5Fh)";
            // This tooltip points at a two-bit field, bits 7 to 6, of the D9h register rather than
            // at a whole register.
            this.HeaderOTFault.ToolTipText += "\r\nMFR_FAULT_RESPONSE (D9h) B[7:6]";
            
            //
            // DataGridViews: dgv_MonVolt
            //
            for (int i = 0; i < 16; i++)
            {
                // Labels run "RS0" to "RS15", one row per channel. The same labels are rebuilt for
                // dgv_Seq, dgv_MarginVolt and dgv_StatVolt.
                rowName[i] = "RS" + i;
                // Only column 0 is filled by Add. The rest of the row is written by index i, which
                // matches the new row only if the grid has no rows before this loop.
                this.dgv_MonVolt.Rows.Add(new object[] {rowName[i]});
                // Column 17 gets the text "No Action", and the checkbox columns 16 and 18 start
                // unchecked.
                this.dgv_MonVolt[17, i].Value = "No Action";
                this.dgv_MonVolt[16, i].Value = false;
                this.dgv_MonVolt[18, i].Value = false;
                // Column 1 shows "OFF" on a grey background. Its tooltip sends the user to the
                // sequencing tab to change it.
                this.dgv_MonVolt[1, i].Value = "OFF";
                this.dgv_MonVolt[1, i].Style.BackColor = Color.Gainsboro;
                this.dgv_MonVolt[1, i].ToolTipText = "Enable/Disable on Sequencing Tab";

                //Set zero volts to Voltage Columns
                this.dgv_MonVolt[3, i].Value = "0.000";
                // Steps by two, so it writes columns 2, 4, 6, 8, 10, 12 and 14, seven in all.
                // Column 3 is odd and is skipped here, which is why it was set separately just
                // above.
                for (int j = 2; j < 15; j += 2)
                {
                    this.dgv_MonVolt[j, i].Value = "0.000";
                }

                // Writes the odd columns 5, 7, 9, 11, 13 and 15 with "0%". Together with the loop
                // above, every column from 2 to 15 gets a default: column 3 and the even columns
                // hold volts with three decimals, and the other odd columns hold percentages.
                for (int m = 5; m < 16; m += 2)
                {
                    this.dgv_MonVolt[m, i].Value = "0%";
                }
                
            }

            //
            // Current ToolTips
            //
            this.EnableCurrent.ToolTipText += "\r\nIOUT_OC_FAULT_LIMIT (4Ah)";
            // EnableCurrent, just above, and OCFault both append the 4Ah command, so both tooltips
            // name the same limit.
            this.OCWarn.ToolTipText += "\r\nIOUT_OC_WARN_LIMIT (46h)";
            this.OCFault.ToolTipText += "\r\nIOUT_OC_FAULT_LIMIT (4Ah)";

            //
            // DataGridViews: dgv_MonCurrent
            //
            this.dgv_MonCurrent.Rows.Add(new object[] { "Internal", "20.0", true, "0.000", "0.000", "No Action"});
            
            //
            // Temperature ToolTips
            //
            this.EnableTemp.ToolTipText += "\r\nMFR_TEMP_SENSOR_CONFIG (F0h) Bit 15";
            // As with the voltage headers, these append to the designer's tooltip text instead of
            // replacing it.
            this.OTFault.ToolTipText += "\r\nOT_FAULT_LIMIT (4Fh)";
            this.OTWarn.ToolTipText += "\r\nOT_WARN_LIMIT (51h)";

            //
            // DataGridViews: dgv_MonTemp
            //
            rowName[0] = "Internal";
            // Indices 0 to 4 now hold the five temperature source names. Indices 5 to 15 still
            // hold "RS5" to "RS15" from the voltage loop, and the bound of 5 below keeps them out
            // of this grid.
            rowName[1] = "DS75LV (addr 90h)";
            rowName[2] = "DS75LV (addr 92h)";
            rowName[3] = "DS75LV (addr 94h)";
            rowName[4] = "DS75LV (addr 96h)";
            // Five rows: the internal sensor plus four external sensors at the listed addresses.
            // The same five names are written again for dgv_StatusTemp and dgv_DataGraphTemp.
            for (int i = 0; i < 5; i++)
            {
                this.dgv_MonTemp.Rows.Add(new object[] {rowName[i]});
                // Column 1 starts checked. Columns 2 and 3 use two decimals for temperatures,
                // against three for voltages.
                this.dgv_MonTemp[1, i].Value = true;
                this.dgv_MonTemp[2, i].Value = "0.00";
                this.dgv_MonTemp[3, i].Value = "0.00";
            }

            //
            // ToolTips
            //
            this.EnableSeq.ToolTipText = "Channel Enable\r\nTON_MAX_FAULT_LIMIT (62h)";
            // The assignment to EnableSeq just above replaces its whole tooltip. These lines keep
            // the existing text and add a line to it.
            this.TONDelay.ToolTipText += "\r\nTON_DELAY (60h)";
            this.TONMax.ToolTipText += "\r\nTON_MAX_FAULT_LIMIT (62h)";
            this.TOFFDelay.ToolTipText += "\r\nTOFF_DELAY (64h)";
            this.Global.ToolTipText += "\r\nMFR_FAULT_RESPONSE (D9h) Bit 14";

            //
            // DataGridViews: dgv_Seq
            //
            for (int i = 0; i < 16; i++)
            {
                // The buffer still holds temperature names in entries 0 to 4, so all 16 "RS"
                // labels are rebuilt before use.
                rowName[i] = "RS" + i;
                // As in the voltage grid, row i is the row just added only if dgv_Seq starts
                // empty.
                this.dgv_Seq.Rows.Add(new object[] {rowName[i]});
                // Column 1 starts checked, column 2 takes a GPO mode text, column 3 is "0" and
                // column 4 is group "Primary".
                this.dgv_Seq[1, i].Value = true;
                this.dgv_Seq[2, i].Value = "GPO Open Drain Force Low";
                this.dgv_Seq[3, i].Value = "0";
                this.dgv_Seq[4, i].Value = "Primary";
                // Column 8 starts checked, column 9 takes an alarm selection text, column 10 "No
                // Action" and column 11 starts unchecked.
                this.dgv_Seq[8, i].Value = true;
                this.dgv_Seq[9, i].Value = "Alarm0 - None";
                this.dgv_Seq[10, i].Value = "No Action";
                this.dgv_Seq[11, i].Value = false;

                // The tooltip is set per cell on column 4, not on the header, so every row carries
                // it.
                this.dgv_Seq[4, i].ToolTipText = "Select Dual Sequencing Mode to change Group";

                // Covers columns 5, 6 and 7, with one decimal place, unlike the three-decimal
                // voltages elsewhere.
                for (int j = 5; j < 8; j++)
                {
                    this.dgv_Seq[j, i].Value = "0.0";
                }
            }
            //
            // DataGridViews: dgv_MarginVolt
            //
            for (int i = 0; i < 16; i++)
            {
                // Rebuilding "RS" labels here is redundant after the dgv_Seq loop, but it keeps
                // this section independent of what ran before it.
                rowName[i] = "RS" + i;
                this.dgv_MarginVolt.Rows.Add(new object[] {rowName[i]});
                // Margining starts off, with direction "NEG" and the checkbox in column 3
                // unchecked.
                this.dgv_MarginVolt[1, i].Value = "Margin Off";
                this.dgv_MarginVolt[2, i].Value = "NEG";
                this.dgv_MarginVolt[3, i].Value = false;
                // Column 4 starts at "0". Columns 5 and 7 hold volts with three decimals, and each
                // is followed by a percentage column, 6 and 8.
                this.dgv_MarginVolt[4, i].Value = "0";
                this.dgv_MarginVolt[5, i].Value = "0.000";
                this.dgv_MarginVolt[6, i].Value = "0%";
                this.dgv_MarginVolt[7, i].Value = "0.000";
                this.dgv_MarginVolt[8, i].Value = "0%";
                // Column 9 starts "OFF" and column 10 holds another three-decimal voltage.
                this.dgv_MarginVolt[9, i].Value = "OFF";
                this.dgv_MarginVolt[10, i].Value = "0.000";
            }
            //
            // DataGridViews: dgv_StatVolt
            //
            for (int i = 0; i < 16; i++)
            {
                // Same 16 channel labels as the monitor and sequencing grids, so row i refers to
                // the same channel in each.
                rowName[i] = "RS" + i;
                this.dgv_StatVolt.Rows.Add(new object[] { rowName[i] });
                // Only column 6 gets a placeholder. The other columns of this status grid stay
                // empty until written elsewhere.
                this.dgv_StatVolt[6, i].Value = "0.000";
            }
            // Called once the rows exist. Of the grids built here, only dgv_StatVolt, dgv_misc,
            // dgv_StatusCurrent and dgv_StatusTemp are passed to SetDoubleBuffered.
            SetDoubleBuffered(this.dgv_StatVolt);
            
            //
            // DataGridViews: dgv_misc
            //

            rowName[0] = "COMM_FAULT";
            // Eleven labels, indices 0 to 10, for the grid's eleven rows. Entries 11 to 15 still
            // hold "RS11" to "RS15".
            rowName[1] = "DATA_FAULT";
            rowName[2] = "FAULT_LOG_FULL";
            rowName[3] = "LOCK";
            rowName[4] = "FAULT_INPUT";
            rowName[5] = "WATCHDOG_INT";
            rowName[6] = "CONTROL#";
            rowName[7] = "FAULT2_INPUT";
            rowName[8] = "WATCHDOG_WDO";
            rowName[9] = "ALARM1";
            rowName[10] = "ALARM0";

            // The bound of 11 must track the labels above. Adding a label without raising it drops
            // the label, and raising it alone shows a leftover "RS" name.
            for (int i = 0; i < 11; i++)
            {
                this.dgv_misc.Rows.Add(new object[] {rowName[i]});
            }

            // Like the other status grids, only column 0 is filled here. The remaining cells start
            // empty.
            SetDoubleBuffered(this.dgv_misc);
            
            //
            // DataGridViews: dgv_IDCommands
            //
            rowName[0] = "CAPABILITY (19h)";
            // Each label pairs a PMBus command name with its hex command code. There are nine
            // entries, indices 0 to 8.
            rowName[1] = "VOUT_MODE (20h)";
            rowName[2] = "PMBUS_REVISION (98h)";
            rowName[3] = "MFR_ID (99h)";
            rowName[4] = "MFR_MODEL (9Ah)";
            rowName[5] = "MFR_REVISION (9Bh)";
            rowName[6] = "MFR_LOCATION (9Ch)";
            rowName[7] = "MFR_DATE (9Dh)";
            rowName[8] = "MFR_SERIAL (9Eh)";

            // Nine rows, matching the nine labels just written.
            for (int i = 0; i < 9; i++)
            {
                this.dgv_IDCommands.Rows.Add(new object[] {rowName[i]});
            }

            // Rows 0 to 5 lock their value cell. Rows 6 to 8 (location, date, serial) stay
            // editable, in line with the "Read/Write" access given to 9Ch, 9Dh and 9Eh in
            // dgv_Registers below.
            this.dgv_IDCommands[1, 0].ReadOnly = true;
            this.dgv_IDCommands[1, 1].ReadOnly = true;
            this.dgv_IDCommands[1, 2].ReadOnly = true;
            this.dgv_IDCommands[1, 3].ReadOnly = true;
            this.dgv_IDCommands[1, 4].ReadOnly = true;
            this.dgv_IDCommands[1, 5].ReadOnly = true;

            // Placeholder width is two hex digits per byte: "00" is one byte, "0000" two and the
            // 16-digit strings eight. The widths match the defaults for the same codes in
            // dgv_Registers.
            this.dgv_IDCommands[1, 0].Value = "00";
            this.dgv_IDCommands[1, 1].Value = "00";
            this.dgv_IDCommands[1, 2].Value = "00";
            this.dgv_IDCommands[1, 3].Value = "00";
            this.dgv_IDCommands[1, 4].Value = "00";
            this.dgv_IDCommands[1, 5].Value = "0000";
            this.dgv_IDCommands[1, 6].Value = "0000000000000000";
            this.dgv_IDCommands[1, 7].Value = "0000000000000000";
            this.dgv_IDCommands[1, 8].Value = "0000000000000000";
            //
            // DataGridViews: dgv_StatusCurrent
            //
            rowName[0] = "Internal";
            // A single row for the internal current measurement, matching the one row in
            // dgv_MonCurrent.
            this.dgv_StatusCurrent.Rows.Add(new object[] { rowName[0] });
            // Only column 2 gets a placeholder, with three decimals.
            this.dgv_StatusCurrent[2, 0].Value = "0.000";
            // Applied after the row is added, as with the other status grids.
            SetDoubleBuffered(this.dgv_StatusCurrent);

            //
            // DataGridViews: dgv_StatusTemp
            //
            rowName[0] = "Internal";
            // The same five temperature names as dgv_MonTemp, in the same order, so row indexes
            // line up between the two grids.
            rowName[1] = "DS75LV (addr 90h)";
            rowName[2] = "DS75LV (addr 92h)";
            rowName[3] = "DS75LV (addr 94h)";
            rowName[4] = "DS75LV (addr 96h)";

            // The bound of 5 keeps the "RS" labels left in entries 5 to 15 out of this grid.
            for (int i = 0; i < 5; i++)
            {
                // Only column 2 gets a placeholder, with two decimals.
                this.dgv_StatusTemp.Rows.Add(new object[] {rowName[i]});
                this.dgv_StatusTemp[2, i].Value = "0.00";
            }

            // This is the last of the four grids passed to SetDoubleBuffered.
            SetDoubleBuffered(this.dgv_StatusTemp);

            //
            // DataGridViews: dgv_DataGraphVolt
            //
            for (int i = 0; i < 16; i++)
            {
                // In the graph grids, column 0 is a checkbox and the channel name goes in column
                // 1. The labels here are built directly, not taken from rowName.
                yes_no[i] = true;
                this.dgv_DataGraphVolt.Rows.Add(new object[] {yes_no[i]});
                // Gives labels "RS0" to "RS15" for rows 0 to 15, the same as in the other
                // per-channel grids.
                this.dgv_DataGraphVolt[1, i].Value = "RS" + (i);
                // Columns 2 and 3 both start at three-decimal zero volts.
                this.dgv_DataGraphVolt[2, i].Value = "0.000";
                this.dgv_DataGraphVolt[3, i].Value = "0.000";
            }
            
            //
            // DataGridViews: dgv_DataGraphCurrent
            //
            rowName[0] = "Internal";

            // Unlike the volt and temperature graph grids, column 0 of this grid gets the name
            // "Internal" rather than a checkbox value.
            this.dgv_DataGraphCurrent.Rows.Add(new object[] { rowName[0] });
            // Columns 1 and 2 start at three-decimal zero.
            this.dgv_DataGraphCurrent[1, 0].Value = "0.000";
            this.dgv_DataGraphCurrent[2, 0].Value = "0.000";

            //
            // DataGridViews: dgv_DataGraphTemp
            //
            for (int i = 0; i < 5; i++)
            {
                // Each of the five rows starts with its checkbox set. Columns 2 and 3 get
                // two-decimal placeholders.
                yes_no[i] = true;
                this.dgv_DataGraphTemp.Rows.Add(new object[] { yes_no[i] });
                this.dgv_DataGraphTemp[2, i].Value = "0.00";
                this.dgv_DataGraphTemp[3, i].Value = "0.00";
            }

            // Clears rows 2, 3 and 4 after they were set true above. Only row 0 (internal) and row
            // 1 (sensor at 90h) start checked.
            this.dgv_DataGraphTemp[0, 2].Value = false;
            this.dgv_DataGraphTemp[0, 3].Value = false;
            this.dgv_DataGraphTemp[0, 4].Value = false;

            // Names go in column 1 and are written one by one here, because the loop above added
            // rows with only the checkbox value.
            this.dgv_DataGraphTemp[1, 0].Value = "Internal";
            this.dgv_DataGraphTemp[1, 1].Value = "DS75LV (addr 90h)";
            this.dgv_DataGraphTemp[1, 2].Value = "DS75LV (addr 92h)";
            this.dgv_DataGraphTemp[1, 3].Value = "DS75LV (addr 94h)";
            this.dgv_DataGraphTemp[1, 4].Value = "DS75LV (addr 96h)";

            //
            // DataGridViews: dgv_DataGraphPower
            //
            rowName[0] = "MIN (W)";
            // Three summary rows, with their labels in entries 0 to 2.
            rowName[1] = "MAX (W)";
            rowName[2] = "AVG (W)";

            // The bound of 3 matches the labels just written.
            for (int i = 0; i < 3; i++)
            {
                this.dgv_DataGraphPower.Rows.Add(new object[] {rowName[i]});
                // Watts are shown with one decimal.
                this.dgv_DataGraphPower[1, i].Value = "0.0";
            }
            
            //
            // DataGridViews: dgv_Registers
            //
            this.dgv_Registers.Rows.Add(new object[] {"01h", "OPERATION", "Read/Write", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"02h", "ON_OFF_CONFIG", "Read/Write", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"10h", "WRITE_PROTECT", "Read/Write", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"19h", "CAPABILITY", "Read Only", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"20h", "VOUT_MODE", "Read Only", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"25h", "VOUT_MARGIN_HIGH", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"26h", "VOUT_MARGIN_LOW", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"2Ah", "VOUT_SCALE_MONITOR", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"38h", "IOUT_CAL_GAIN", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"40h", "VOUT_OV_FAULT_LIMIT", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"42h", "VOUT_OV_WARN_LIMIT", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"43h", "VOUT_UV_WARN_LIMIT", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"44h", "VOUT_UV_FAULT_LIMIT", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"46h", "IOUT_OC_WARN_LIMIT", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"4Ah", "IOUT_OC_FAULT_LIMIT", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"4Fh", "OT_FAULT_LIMIT", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"51h", "OT_WARN_LIMIT", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"5Eh", "POWER_GOOD_ON", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"5Fh", "POWER_GOOD_OFF", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"60h", "TON_DELAY", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"62h", "TON_MAX_FAULT_LIMIT", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"64h", "TOFF_DELAY", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"79h", "STATUS_WORD", "Read Only", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"7Ah", "STATUS_VOUT", "Read Only", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"7Bh", "STATUS_IOUT", "Read Only", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"7Dh", "STATUS_TEMPERATURE", "Read Only", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"7Eh", "STATUS_CML", "Read Only", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"80h", "STATUS_MFR_SPECIFIC", "Read Only", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"8Bh", "READ_VOUT", "Read Only", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"8Ch", "READ_IOUT", "Read Only", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"8Dh", "READ_TEMPERATURE_1", "Read Only", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"96h", "READ_POUT", "Read Only", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"98h", "PMBUS_REVISION", "Read Only", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"99h", "MFR_ID", "Read Only", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"9Ah", "MFR_MODEL", "Read Only", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"9Bh", "MFR_REVISION", "Read Only", "0000"});
            // These three 16-digit values give a width of 8 bytes, the widest here.
            this.dgv_Registers.Rows.Add(new object[] {"9Ch", "MFR_LOCATION", "Read/Write", "0000000000000000"});
            this.dgv_Registers.Rows.Add(new object[] {"9Dh", "MFR_DATE", "Read/Write", "0000000000000000"});
            this.dgv_Registers.Rows.Add(new object[] {"9Eh", "MFR_SERIAL", "Read/Write", "0000000000000000"});
            this.dgv_Registers.Rows.Add(new object[] {"D1h", "MFR_MODE", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"D2h", "MFR_PSEN_CONFIG", "Read/Write", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"D3h", "MFR_SEQ_TIMESLOT", "Read/Write", "00"});
            this.dgv_Registers.Rows.Add(new object[] {"D4h", "MFR_VOUT_PEAK", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"D5h", "MFR_IOUT_PEAK", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"D6h", "MFR_TEMPERATURE_PEAK", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"D7h", "MFR_VOUT_MIN", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"D8h", "MFR_NV_LOG_CONFIG", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"D9h", "MFR_FAULT_RESPONSE", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"DAh", "MFR_FAULT_RETRY", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"DBh", "MFR_PG_DELAY", "Read/Write", "0000"});
            // The only 8-digit value, giving a width of 4 bytes.
            this.dgv_Registers.Rows.Add(new object[] {"DDh", "MFR_TIME_COUNT", "Read Only", "00000000"});
            this.dgv_Registers.Rows.Add(new object[] {"DFh", "MFR_MARGIN_CONFIG", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"E0h", "MFR_FW_SERIAL", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"E1h", "MFR_POUT_AVG", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"E2h", "MFR_IOUT_AVG", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"E3h", "MFR_TEMPERATURE_AVG", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"EAh", "MFR_CHANNEL_NOMINAL", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"F0h", "MFR_TEMP_SENSOR_CONFIG", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"FBh", "MFR_GPO_CONFIG", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"FCh", "MFR_STORE_SINGLE", "Read/Write", "0000"});
            this.dgv_Registers.Rows.Add(new object[] {"FDh", "MFR_WATCHDOG_CONFIG", "Read/Write", "0000"});

            // Runs over every row present, so any row added above must put a string in column 3,
            // because the loop casts that cell and reads its Length. Integer division gives half
            // the digit count: "00000000" gives 8 / 2 = 4.
            for (int x = 0; x < this.dgv_Registers.Rows.Count; x++)
            {
                // The check compares the exact access text in column 2, so the literal "Read Only"
                // in the rows above must keep this exact spelling and case. Any other text leaves
                // the row editable. This loop must run after every row has been added, because
                // rows added later are not locked.
                // The width of each value as built above is the register's byte count; it is kept
                // in the row's Tag, so that no edit of the value can change it.
                this.dgv_Registers.Rows[x].Tag = ((string)this.dgv_Registers[3, x].Value).Length / 2;
                // Casting to string makes == compare text rather than object references.
                if ((string) this.dgv_Registers[2, x].Value == "Read Only")
                {
                    // Locks the whole row, so the name, access and value cells of read-only
                    // registers cannot be edited.
                    this.dgv_Registers.Rows[x].ReadOnly = true;
                }
            }

            //
            // DataGridView: dgv_FaultLog
            //
            this.dgv_FaultLog.Rows.Add(new object[] {"0", "00h/FAULT_LOG_INDEX", "0000", "0"});//row 0
            // Columns are byte offset, field name, raw hex and decoded value. Each offset is the
            // previous offset plus the previous field's width, at two hex digits per byte. For
            // example, MFR_TIME_COUNT at offset 4 has 8 digits, or 4 bytes, so the next field
            // starts at 8.
            this.dgv_FaultLog.Rows.Add(new object[] {"2", "FAULT_LOG_COUNT", "0000", "0"}); //row 1
            this.dgv_FaultLog.Rows.Add(new object[] {"4", "MFR_TIME_COUNT", "00000000", "0"}); //row 2
            // The decoded column starts as "0" for counts, "0000h" for raw status words, "0.000V"
            // for voltages and "0.00°C" for temperatures.
            this.dgv_FaultLog.Rows.Add(new object[] {"8", "RESERVED (0000h)", "0000", "0000h"}); //row 3
            // From this row on, every field is two bytes, so the offsets rise by 2 per row.
            this.dgv_FaultLog.Rows.Add(new object[] {"10", "STATUS_CML/00h", "0000", "0000h"}); //row 4
            this.dgv_FaultLog.Rows.Add(new object[] {"12", "STATUS_WORD", "0000", "0000h"}); //row 5
            this.dgv_FaultLog.Rows.Add(new object[] {"14", @"STATUS_VOUT Pages 0/1", "0000", "0000h"}); //row 6
            this.dgv_FaultLog.Rows.Add(new object[] {"16", @"STATUS_VOUT Pages 2/3", "0000", "0000h"}); //row 7
            this.dgv_FaultLog.Rows.Add(new object[] {"18", @"STATUS_VOUT Pages 4/5", "0000", "0000h"}); //row 8
            this.dgv_FaultLog.Rows.Add(new object[] {"20", @"STATUS_VOUT Pages 6/7", "0000", "0000h"}); //row 9
            this.dgv_FaultLog.Rows.Add(new object[] { "22", @"STATUS_VOUT Pages 8/9", "0000", "0000h" }); //row 10
            this.dgv_FaultLog.Rows.Add(new object[] { "24", @"STATUS_VOUT Pages 10/11", "0000", "0000h" }); //row 11
            // Status words are grouped two pages per entry, pages 0 to 11 in six entries, followed
            // by a separate entry for page 255.
            this.dgv_FaultLog.Rows.Add(new object[] { "26", @"STATUS_MFR_SPECIFIC Pages 0/1", "0000", "0000h" }); //row 12
            this.dgv_FaultLog.Rows.Add(new object[] {"28", @"STATUS_MFR_SPECIFIC Pages 2/3", "0000", "0000h"}); //row 13
            this.dgv_FaultLog.Rows.Add(new object[] {"30", @"STATUS_MFR_SPECIFIC Pages 4/5", "0000", "0000h"}); //row 14
            this.dgv_FaultLog.Rows.Add(new object[] {"32", @"STATUS_MFR_SPECIFIC Pages 6/7", "0000", "0000h"}); //row 15
            this.dgv_FaultLog.Rows.Add(new object[] {"34", @"STATUS_MFR_SPECIFIC Pages 8/9", "0000", "0000h"}); //row 16
            this.dgv_FaultLog.Rows.Add(new object[] {"36", @"STATUS_MFR_SPECIFIC Pages 10/11", "0000", "0000h"}); //row 17
            this.dgv_FaultLog.Rows.Add(new object[] {"38", @"STATUS_MFR_SPECIFIC Page 255/00h", "0000", "0000h"}); //row 18
            // The temperature status entries cover pages 13 to 17, five pages, which matches the
            // five temperature sources in the other grids.
            this.dgv_FaultLog.Rows.Add(new object[] {"40", "STATUS_TEMPERATURE  Pages 13/14", "0000", "0000h"}); //row 19
            this.dgv_FaultLog.Rows.Add(new object[] {"42", "STATUS_TEMPERATURE  Pages 15/16", "0000", "0000h"}); //row 20
            this.dgv_FaultLog.Rows.Add(new object[] {"44", "STATUS_TEMPERATURE  Page 17/00h", "0000", "0000h"}); //row 21
            this.dgv_FaultLog.Rows.Add(new object[] {"46", @"RESERVED (0000h)", "0000", "0000h"}); //row 22
            this.dgv_FaultLog.Rows.Add(new object[] {"48", @"RESERVED (0000h)", "0000", "0000h"}); //row 23
            // Five samples, t = 0 to 4, for each of pages 0 to 11 give 60 rows (rows 24 to 83).
            // Their offsets run from 50 to 168, and 50 + 60 × 2 = 170 is the reserved entry that
            // follows.
            this.dgv_FaultLog.Rows.Add(new object[] {"50", @"READ_VOUT t = 0 Page 0", "0000", "0.000V" }); //row 24
            this.dgv_FaultLog.Rows.Add(new object[] {"52", @"READ_VOUT t = 1 Page 0", "0000", "0.000V"}); //row 25
            this.dgv_FaultLog.Rows.Add(new object[] {"54", @"READ_VOUT t = 2 Page 0", "0000", "0.000V"}); //row 26
            this.dgv_FaultLog.Rows.Add(new object[] {"56", @"READ_VOUT t = 3 Page 0", "0000", "0.000V"}); //row 27
            this.dgv_FaultLog.Rows.Add(new object[] {"58", @"READ_VOUT t = 4 Page 0", "0000", "0.000V"}); //row 28
            this.dgv_FaultLog.Rows.Add(new object[] {"60", @"READ_VOUT t = 0 Page 1", "0000", "0.000V"}); //row 29
            this.dgv_FaultLog.Rows.Add(new object[] {"62", @"READ_VOUT t = 1 Page 1", "0000", "0.000V"}); //row 30
            this.dgv_FaultLog.Rows.Add(new object[] {"64", @"READ_VOUT t = 2 Page 1", "0000", "0.000V"}); //row 31
            this.dgv_FaultLog.Rows.Add(new object[] {"66", @"READ_VOUT t = 3 Page 1", "0000", "0.000V"}); //row 32
            this.dgv_FaultLog.Rows.Add(new object[] {"68", @"READ_VOUT t = 4 Page 1", "0000", "0.000V"}); //row 33
            this.dgv_FaultLog.Rows.Add(new object[] {"70", @"READ_VOUT t = 0 Page 2", "0000", "0.000V"}); //row 34
            this.dgv_FaultLog.Rows.Add(new object[] {"72", @"READ_VOUT t = 1 Page 2", "0000", "0.000V"}); //row 35
            this.dgv_FaultLog.Rows.Add(new object[] {"74", @"READ_VOUT t = 2 Page 2", "0000", "0.000V"}); //row 36
            this.dgv_FaultLog.Rows.Add(new object[] {"76", @"READ_VOUT t = 3 Page 2", "0000", "0.000V"}); //row 37
            this.dgv_FaultLog.Rows.Add(new object[] {"78", @"READ_VOUT t = 4 Page 2", "0000", "0.000V"}); //row 38
            this.dgv_FaultLog.Rows.Add(new object[] {"80", @"READ_VOUT t = 0 Page 3", "0000", "0.000V"}); //row 39
            this.dgv_FaultLog.Rows.Add(new object[] {"82", @"READ_VOUT t = 1 Page 3", "0000", "0.000V"}); //row 40
            this.dgv_FaultLog.Rows.Add(new object[] {"84", @"READ_VOUT t = 2 Page 3", "0000", "0.000V"}); //row 41
            this.dgv_FaultLog.Rows.Add(new object[] {"86", @"READ_VOUT t = 3 Page 3", "0000", "0.000V"}); //row 42
            this.dgv_FaultLog.Rows.Add(new object[] {"88", @"READ_VOUT t = 4 Page 3", "0000", "0.000V"}); //row 43
            this.dgv_FaultLog.Rows.Add(new object[] {"90", @"READ_VOUT t = 0 Page 4", "0000", "0.000V"}); //row 44
            this.dgv_FaultLog.Rows.Add(new object[] {"92", @"READ_VOUT t = 1 Page 4", "0000", "0.000V"}); //row 45
            this.dgv_FaultLog.Rows.Add(new object[] {"94", @"READ_VOUT t = 2 Page 4", "0000", "0.000V"}); //row 46
            this.dgv_FaultLog.Rows.Add(new object[] {"96", @"READ_VOUT t = 3 Page 4", "0000", "0.000V"}); //row 47
            this.dgv_FaultLog.Rows.Add(new object[] {"98", @"READ_VOUT t = 4 Page 4", "0000", "0.000V"}); //row 48
            this.dgv_FaultLog.Rows.Add(new object[] {"100", @"READ_VOUT t = 0 Page 5", "0000", "0.000V"}); //row 49
            this.dgv_FaultLog.Rows.Add(new object[] {"102", @"READ_VOUT t = 1 Page 5", "0000", "0.000V"}); //row 50
            this.dgv_FaultLog.Rows.Add(new object[] {"104", @"READ_VOUT t = 2 Page 5", "0000", "0.000V"}); //row 51
            this.dgv_FaultLog.Rows.Add(new object[] {"106", @"READ_VOUT t = 3 Page 5", "0000", "0.000V"}); //row 52
            this.dgv_FaultLog.Rows.Add(new object[] {"108", @"READ_VOUT t = 4 Page 5", "0000", "0.000V"}); //row 53
            this.dgv_FaultLog.Rows.Add(new object[] {"110", @"READ_VOUT t = 0 Page 6", "0000", "0.000V"}); //row 54
            this.dgv_FaultLog.Rows.Add(new object[] {"112", @"READ_VOUT t = 1 Page 6", "0000", "0.000V"}); //row 55
            this.dgv_FaultLog.Rows.Add(new object[] {"114", @"READ_VOUT t = 2 Page 6", "0000", "0.000V"}); //row 56
            this.dgv_FaultLog.Rows.Add(new object[] {"116", @"READ_VOUT t = 3 Page 6", "0000", "0.000V"}); //row 57
            this.dgv_FaultLog.Rows.Add(new object[] {"118", @"READ_VOUT t = 4 Page 6", "0000", "0.000V"}); //row 58
            this.dgv_FaultLog.Rows.Add(new object[] {"120", @"READ_VOUT t = 0 Page 7", "0000", "0.000V"}); //row 59
            this.dgv_FaultLog.Rows.Add(new object[] {"122", @"READ_VOUT t = 1 Page 7", "0000", "0.000V"}); //row 60
            this.dgv_FaultLog.Rows.Add(new object[] {"124", @"READ_VOUT t = 2 Page 7", "0000", "0.000V"}); //row 61
            this.dgv_FaultLog.Rows.Add(new object[] {"126", @"READ_VOUT t = 3 Page 7", "0000", "0.000V"}); //row 62
            this.dgv_FaultLog.Rows.Add(new object[] {"128", @"READ_VOUT t = 4 Page 7", "0000", "0.000V"}); //row 63
            this.dgv_FaultLog.Rows.Add(new object[] {"130", @"READ_VOUT t = 0 Page 8", "0000", "0.000V"}); //row 64
            this.dgv_FaultLog.Rows.Add(new object[] {"132", @"READ_VOUT t = 1 Page 8", "0000", "0.000V"}); //row 65
            this.dgv_FaultLog.Rows.Add(new object[] {"134", @"READ_VOUT t = 2 Page 8", "0000", "0.000V"}); //row 66
            this.dgv_FaultLog.Rows.Add(new object[] {"136", @"READ_VOUT t = 3 Page 8", "0000", "0.000V"}); //row 67
            this.dgv_FaultLog.Rows.Add(new object[] {"138", @"READ_VOUT t = 4 Page 8", "0000", "0.000V"}); //row 68
            this.dgv_FaultLog.Rows.Add(new object[] {"140", @"READ_VOUT t = 0 Page 9", "0000", "0.000V"}); //row 69
            this.dgv_FaultLog.Rows.Add(new object[] {"142", @"READ_VOUT t = 1 Page 9", "0000", "0.000V"}); //row 70
            this.dgv_FaultLog.Rows.Add(new object[] {"144", @"READ_VOUT t = 2 Page 9", "0000", "0.000V"}); //row 71
            this.dgv_FaultLog.Rows.Add(new object[] {"146", @"READ_VOUT t = 3 Page 9", "0000", "0.000V"}); //row 72
            this.dgv_FaultLog.Rows.Add(new object[] {"148", @"READ_VOUT t = 4 Page 9", "0000", "0.000V"}); //row 73
            this.dgv_FaultLog.Rows.Add(new object[] {"150", @"READ_VOUT t = 0 Page 10", "0000", "0.000V"}); //row 74
            this.dgv_FaultLog.Rows.Add(new object[] {"152", @"READ_VOUT t = 1 Page 10", "0000", "0.000V"}); //row 75
            this.dgv_FaultLog.Rows.Add(new object[] {"154", @"READ_VOUT t = 2 Page 10", "0000", "0.000V"}); //row 76
            this.dgv_FaultLog.Rows.Add(new object[] {"156", @"READ_VOUT t = 3 Page 10", "0000", "0.000V"}); //row 77
            this.dgv_FaultLog.Rows.Add(new object[] {"158", @"READ_VOUT t = 4 Page 10", "0000", "0.000V"}); //row 78
            this.dgv_FaultLog.Rows.Add(new object[] {"160", @"READ_VOUT t = 0 Page 11", "0000", "0.000V"}); //row 79
            this.dgv_FaultLog.Rows.Add(new object[] {"162", @"READ_VOUT t = 1 Page 11", "0000", "0.000V"}); //row 80
            this.dgv_FaultLog.Rows.Add(new object[] {"164", @"READ_VOUT t = 2 Page 11", "0000", "0.000V"}); //row 81
            this.dgv_FaultLog.Rows.Add(new object[] {"166", @"READ_VOUT t = 3 Page 11", "0000", "0.000V"}); //row 82
            this.dgv_FaultLog.Rows.Add(new object[] {"168", @"READ_VOUT t = 4 Page 11", "0000", "0.000V"}); //row 83
            this.dgv_FaultLog.Rows.Add(new object[] {"170", @"RESERVED (0000h)", "0000", "0000h"}); //row 84
            // One peak voltage per page, 0 to 11: twelve rows at offsets 172 to 194.
            this.dgv_FaultLog.Rows.Add(new object[] {"172", @"MFR_VOUT_PEAK Page 0", "0000", "0.000V"}); //row 85
            this.dgv_FaultLog.Rows.Add(new object[] {"174", @"MFR_VOUT_PEAK Page 1", "0000", "0.000V"}); //row 86
            this.dgv_FaultLog.Rows.Add(new object[] {"176", @"MFR_VOUT_PEAK Page 2", "0000", "0.000V"}); //row 87
            this.dgv_FaultLog.Rows.Add(new object[] {"178", @"MFR_VOUT_PEAK Page 3", "0000", "0.000V"}); //row 88
            this.dgv_FaultLog.Rows.Add(new object[] {"180", @"MFR_VOUT_PEAK Page 4", "0000", "0.000V"}); //row 89
            this.dgv_FaultLog.Rows.Add(new object[] {"182", @"MFR_VOUT_PEAK Page 5", "0000", "0.000V"}); //row 90
            this.dgv_FaultLog.Rows.Add(new object[] {"184", @"MFR_VOUT_PEAK Page 6", "0000", "0.000V"}); //row 91
            this.dgv_FaultLog.Rows.Add(new object[] {"186", @"MFR_VOUT_PEAK Page 7", "0000", "0.000V"}); //row 92
            this.dgv_FaultLog.Rows.Add(new object[] {"188", @"MFR_VOUT_PEAK Page 8", "0000", "0.000V"}); //row 93
            this.dgv_FaultLog.Rows.Add(new object[] {"190", @"MFR_VOUT_PEAK Page 9", "0000", "0.000V"}); //row 94
            this.dgv_FaultLog.Rows.Add(new object[] {"192", @"MFR_VOUT_PEAK Page 10", "0000", "0.000V"}); //row 95
            this.dgv_FaultLog.Rows.Add(new object[] {"194", @"MFR_VOUT_PEAK Page 11", "0000", "0.000V"}); //row 96
            // One minimum voltage per page, 0 to 11: twelve rows at offsets 196 to 218, followed
            // by a reserved word at 220.
            this.dgv_FaultLog.Rows.Add(new object[] {"196", @"MFR_VOUT_MIN Page 0", "0000", "0.000V"}); //row 97
            this.dgv_FaultLog.Rows.Add(new object[] {"198", @"MFR_VOUT_MIN Page 1", "0000", "0.000V"}); //row 98
            this.dgv_FaultLog.Rows.Add(new object[] {"200", @"MFR_VOUT_MIN Page 2", "0000", "0.000V"}); //row 99
            this.dgv_FaultLog.Rows.Add(new object[] {"202", @"MFR_VOUT_MIN Page 3", "0000", "0.000V"}); //row 100
            this.dgv_FaultLog.Rows.Add(new object[] {"204", @"MFR_VOUT_MIN Page 4", "0000", "0.000V"}); //row 101
            this.dgv_FaultLog.Rows.Add(new object[] {"206", @"MFR_VOUT_MIN Page 5", "0000", "0.000V"}); //row 102
            this.dgv_FaultLog.Rows.Add(new object[] {"208", @"MFR_VOUT_MIN Page 6", "0000", "0.000V"}); //row 103
            this.dgv_FaultLog.Rows.Add(new object[] {"210", @"MFR_VOUT_MIN Page 7", "0000", "0.000V"}); //row 104
            this.dgv_FaultLog.Rows.Add(new object[] {"212", @"MFR_VOUT_MIN Page 8", "0000", "0.000V"}); //row 105
            this.dgv_FaultLog.Rows.Add(new object[] {"214", @"MFR_VOUT_MIN Page 9", "0000", "0.000V"}); //row 106
            this.dgv_FaultLog.Rows.Add(new object[] {"216", @"MFR_VOUT_MIN Page 10", "0000", "0.000V"}); //row 107
            this.dgv_FaultLog.Rows.Add(new object[] {"218", @"MFR_VOUT_MIN Page 11", "0000", "0.000V"}); //row 108
            this.dgv_FaultLog.Rows.Add(new object[] {"220", @"RESERVED (0000h)", "0000", "0000h"}); //row 109
            // The three temperature groups (reading, peak and average) each hold five entries for
            // pages 13 to 17, at offsets 222 to 250.
            this.dgv_FaultLog.Rows.Add(new object[] {"222", @"READ_TEMPERATURE Page 13", "0000", "0.00°C"}); //row 110
            this.dgv_FaultLog.Rows.Add(new object[] {"224", @"READ_TEMPERATURE Page 14", "0000", "0.00°C"}); //row 111
            this.dgv_FaultLog.Rows.Add(new object[] {"226", @"READ_TEMPERATURE Page 15", "0000", "0.00°C"}); //row 112
            this.dgv_FaultLog.Rows.Add(new object[] {"228", @"READ_TEMPERATURE Page 16", "0000", "0.00°C"}); //row 113
            this.dgv_FaultLog.Rows.Add(new object[] {"230", @"READ_TEMPERATURE Page 17", "0000", "0.00°C"}); //row 114
            this.dgv_FaultLog.Rows.Add(new object[] {"232", @"MFR_TEMPERATURE_PEAK Page 13", "0000", "0.00°C"}); //row 115
            this.dgv_FaultLog.Rows.Add(new object[] {"234", @"MFR_TEMPERATURE_PEAK Page 14", "0000", "0.00°C"}); //row 116
            this.dgv_FaultLog.Rows.Add(new object[] {"236", @"MFR_TEMPERATURE_PEAK Page 15", "0000", "0.00°C"}); //row 117
            this.dgv_FaultLog.Rows.Add(new object[] {"238", @"MFR_TEMPERATURE_PEAK Page 16", "0000", "0.00°C"}); //row 118
            this.dgv_FaultLog.Rows.Add(new object[] {"240", @"MFR_TEMPERATURE_PEAK Page 17", "0000", "0.00°C"}); //row 119
            this.dgv_FaultLog.Rows.Add(new object[] {"242", @"MFR_TEMPERATURE_AVG Page 13", "0000", "0.00°C"}); //row 120
            this.dgv_FaultLog.Rows.Add(new object[] {"244", @"MFR_TEMPERATURE_AVG Page 14", "0000", "0.00°C"}); //row 121
            this.dgv_FaultLog.Rows.Add(new object[] {"246", @"MFR_TEMPERATURE_AVG Page 15", "0000", "0.00°C"}); //row 122
            this.dgv_FaultLog.Rows.Add(new object[] {"248", @"MFR_TEMPERATURE_AVG Page 16", "0000", "0.00°C"}); //row 123
            this.dgv_FaultLog.Rows.Add(new object[] {"250", @"MFR_TEMPERATURE_AVG Page 17", "0000", "0.00°C"}); //row 124
            this.dgv_FaultLog.Rows.Add(new object[] {"252", @"RESERVED (0000h)", "0000", "0000h"}); //row 125
            // The last of 127 rows (0 to 126). At offset 254 and two bytes wide, it ends the table
            // at byte 256.
            this.dgv_FaultLog.Rows.Add(new object[] {"254", @"LOG_VALID", "0000", "0000h"}); //row 126
        }
    }
}
