/*
 * Relabels the fault-log grid for the selected device variant, turns the board power on and off
 * through the DS3900H adapter, and clears and saves the running status log. ChangeFaultLog
 * rewrites the description column of rows 12 through 125. It resets the value column only on rows
 * whose kind of reading differs between the two layouts. The power handler uses the Power button's
 * own caption as the on/off state, so a failed write leaves both the caption and the direction of
 * the next click unchanged. Every handler reports through txt_Status, whose TextChanged handler
 * keeps the newest line in view.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CustomClasses;
using DS3900HID;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        /// <summary>
        /// Rewrites the fault-log labels for one device variant. A value other than 0, 1 or 2
        /// matches no case and leaves the grid as it is. Column 1 holds each row's description and
        /// column 3 its displayed value. Rows 0 to 11 are never touched here, so every layout
        /// shares them. Both layouts relabel exactly rows 12 to 125 (114 rows), so switching back
        /// and forth never leaves a stale label from the other layout.
        /// </summary>
        private void ChangeFaultLog(int device)
        {
            switch(device)
            {
                // Variant 0 uses the variant 1 layout, the one the grid is built with.
                case 0:
                // Layout for variants 0 and 1: ten status rows (12 to 21) and two reserved rows,
                // then five READ_VOUT samples for each of pages 0 to 11 in rows 24 to 83. A
                // sample's row is therefore 24 + 5 × page + t; for example page 10, t = 3 gives 24
                // + 50 + 3 = 77. After one reserved row come twelve peak rows, twelve minimum
                // rows, another reserved row, and fifteen temperature rows for pages 13 to 17.
                case 1:
                    dgv_FaultLog[1,12].Value = "STATUS_MFR_SPECIFIC Pages 0/1";
                    dgv_FaultLog[1,13].Value = "STATUS_MFR_SPECIFIC Pages 2/3";
                    dgv_FaultLog[1,14].Value = "STATUS_MFR_SPECIFIC Pages 4/5";
                    dgv_FaultLog[1,15].Value = "STATUS_MFR_SPECIFIC Pages 6/7";
                    dgv_FaultLog[1,16].Value = "STATUS_MFR_SPECIFIC Pages 8/9";
                    dgv_FaultLog[1,17].Value = "STATUS_MFR_SPECIFIC Pages 10/11";
                    dgv_FaultLog[1,18].Value = "STATUS_MFR_SPECIFIC Page 255/00h";
                    dgv_FaultLog[1,19].Value = "STATUS_TEMPERATURE  Pages 13/14";
                    dgv_FaultLog[1,20].Value = "STATUS_TEMPERATURE  Pages 15/16";
                    dgv_FaultLog[1,21].Value = "STATUS_TEMPERATURE  Page 17/00h";
                    dgv_FaultLog[1,22].Value = "RESERVED (0000h)";
                    dgv_FaultLog[1,23].Value = "RESERVED (0000h)";
                    dgv_FaultLog[1,24].Value = "READ_VOUT t = 0 Page 0";
                    // Column 3 is reset only on rows that show a different kind of reading in the
                    // variant 2 layout. Rows 24 to 28 hold voltages here, but variant 2 uses them
                    // for status and reserved words shown in hex, so they get a voltage
                    // placeholder instead of a leftover hex value.
                    dgv_FaultLog[3,24].Value = "0.000V" ;
                    dgv_FaultLog[1,25].Value = "READ_VOUT t = 1 Page 0";
                    dgv_FaultLog[3,25].Value = "0.000V" ;
                    dgv_FaultLog[1,26].Value = "READ_VOUT t = 2 Page 0";
                    dgv_FaultLog[3,26].Value = "0.000V" ;
                    dgv_FaultLog[1,27].Value = "READ_VOUT t = 3 Page 0";
                    dgv_FaultLog[3,27].Value = "0.000V" ;
                    dgv_FaultLog[1,28].Value = "READ_VOUT t = 4 Page 0";
                    dgv_FaultLog[3,28].Value = "0.000V" ;
                    dgv_FaultLog[1,29].Value = "READ_VOUT t = 0 Page 1";
                    dgv_FaultLog[1,30].Value = "READ_VOUT t = 1 Page 1";
                    dgv_FaultLog[1,31].Value = "READ_VOUT t = 2 Page 1";
                    dgv_FaultLog[1,32].Value = "READ_VOUT t = 3 Page 1";
                    dgv_FaultLog[1,33].Value = "READ_VOUT t = 4 Page 1";
                    dgv_FaultLog[1,34].Value = "READ_VOUT t = 0 Page 2";
                    dgv_FaultLog[1,35].Value = "READ_VOUT t = 1 Page 2";
                    dgv_FaultLog[1,36].Value = "READ_VOUT t = 2 Page 2";
                    dgv_FaultLog[1,37].Value = "READ_VOUT t = 3 Page 2";
                    dgv_FaultLog[1,38].Value = "READ_VOUT t = 4 Page 2";
                    dgv_FaultLog[1,39].Value = "READ_VOUT t = 0 Page 3";
                    dgv_FaultLog[1,40].Value = "READ_VOUT t = 1 Page 3";
                    dgv_FaultLog[1,41].Value = "READ_VOUT t = 2 Page 3";
                    dgv_FaultLog[1,42].Value = "READ_VOUT t = 3 Page 3";
                    dgv_FaultLog[1,43].Value = "READ_VOUT t = 4 Page 3";
                    dgv_FaultLog[1,44].Value = "READ_VOUT t = 0 Page 4";
                    dgv_FaultLog[1,45].Value = "READ_VOUT t = 1 Page 4";
                    dgv_FaultLog[1,46].Value = "READ_VOUT t = 2 Page 4";
                    dgv_FaultLog[1,47].Value = "READ_VOUT t = 3 Page 4";
                    dgv_FaultLog[1,48].Value = "READ_VOUT t = 4 Page 4";
                    dgv_FaultLog[1,49].Value = "READ_VOUT t = 0 Page 5";
                    dgv_FaultLog[1,50].Value = "READ_VOUT t = 1 Page 5";
                    dgv_FaultLog[1,51].Value = "READ_VOUT t = 2 Page 5";
                    dgv_FaultLog[1,52].Value = "READ_VOUT t = 3 Page 5";
                    dgv_FaultLog[1,53].Value = "READ_VOUT t = 4 Page 5";
                    dgv_FaultLog[1,54].Value = "READ_VOUT t = 0 Page 6";
                    dgv_FaultLog[1,55].Value = "READ_VOUT t = 1 Page 6";
                    dgv_FaultLog[1,56].Value = "READ_VOUT t = 2 Page 6";
                    dgv_FaultLog[1,57].Value = "READ_VOUT t = 3 Page 6";
                    dgv_FaultLog[1,58].Value = "READ_VOUT t = 4 Page 6";
                    dgv_FaultLog[1,59].Value = "READ_VOUT t = 0 Page 7";
                    dgv_FaultLog[1,60].Value = "READ_VOUT t = 1 Page 7";
                    dgv_FaultLog[1,61].Value = "READ_VOUT t = 2 Page 7";
                    dgv_FaultLog[1,62].Value = "READ_VOUT t = 3 Page 7";
                    dgv_FaultLog[1,63].Value = "READ_VOUT t = 4 Page 7";
                    dgv_FaultLog[1,64].Value = "READ_VOUT t = 0 Page 8";
                    dgv_FaultLog[1,65].Value = "READ_VOUT t = 1 Page 8";
                    dgv_FaultLog[1,66].Value = "READ_VOUT t = 2 Page 8";
                    dgv_FaultLog[1,67].Value = "READ_VOUT t = 3 Page 8";
                    dgv_FaultLog[1,68].Value = "READ_VOUT t = 4 Page 8";
                    dgv_FaultLog[1,69].Value = "READ_VOUT t = 0 Page 9";
                    dgv_FaultLog[1,70].Value = "READ_VOUT t = 1 Page 9";
                    dgv_FaultLog[1,71].Value = "READ_VOUT t = 2 Page 9";
                    dgv_FaultLog[1,72].Value = "READ_VOUT t = 3 Page 9";
                    dgv_FaultLog[1,73].Value = "READ_VOUT t = 4 Page 9";
                    dgv_FaultLog[1,74].Value = "READ_VOUT t = 0 Page 10";
                    dgv_FaultLog[1,75].Value = "READ_VOUT t = 1 Page 10";
                    dgv_FaultLog[1,76].Value = "READ_VOUT t = 2 Page 10";
                    dgv_FaultLog[1,77].Value = "READ_VOUT t = 3 Page 10";
                    // Rows 77 and 78 are reserved hex words in the variant 2 layout, so they are
                    // given a voltage placeholder again here.
                    dgv_FaultLog[3,77].Value = "0.000V" ;
                    dgv_FaultLog[1,78].Value = "READ_VOUT t = 4 Page 10";
                    dgv_FaultLog[3,78].Value = "0.000V" ;
                    dgv_FaultLog[1,79].Value = "READ_VOUT t = 0 Page 11";
                    dgv_FaultLog[1,80].Value = "READ_VOUT t = 1 Page 11";
                    dgv_FaultLog[1,81].Value = "READ_VOUT t = 2 Page 11";
                    dgv_FaultLog[1,82].Value = "READ_VOUT t = 3 Page 11";
                    dgv_FaultLog[1,83].Value = "READ_VOUT t = 4 Page 11";
                    dgv_FaultLog[1,84].Value = "RESERVED (0000h)";
                    // Row 84 is a peak voltage in the variant 2 layout, so it gets the hex
                    // placeholder back when it becomes reserved again.
                    dgv_FaultLog[3,84].Value = "0000h";
                    dgv_FaultLog[1,85].Value = "MFR_VOUT_PEAK Page 0";
                    dgv_FaultLog[1,86].Value = "MFR_VOUT_PEAK Page 1";
                    dgv_FaultLog[1,87].Value = "MFR_VOUT_PEAK Page 2";
                    dgv_FaultLog[1,88].Value = "MFR_VOUT_PEAK Page 3";
                    dgv_FaultLog[1,89].Value = "MFR_VOUT_PEAK Page 4";
                    dgv_FaultLog[1,90].Value = "MFR_VOUT_PEAK Page 5";
                    dgv_FaultLog[1,91].Value = "MFR_VOUT_PEAK Page 6";
                    dgv_FaultLog[1,92].Value = "MFR_VOUT_PEAK Page 7";
                    dgv_FaultLog[1,93].Value = "MFR_VOUT_PEAK Page 8";
                    dgv_FaultLog[1,94].Value = "MFR_VOUT_PEAK Page 9";
                    dgv_FaultLog[1,95].Value = "MFR_VOUT_PEAK Page 10";
                    dgv_FaultLog[1,96].Value = "MFR_VOUT_PEAK Page 11";
                    dgv_FaultLog[1,97].Value = "MFR_VOUT_MIN Page 0";
                    dgv_FaultLog[1,98].Value = "MFR_VOUT_MIN Page 1";
                    dgv_FaultLog[1,99].Value = "MFR_VOUT_MIN Page 2";
                    dgv_FaultLog[1,100].Value = "MFR_VOUT_MIN Page 3";
                    dgv_FaultLog[1,101].Value = "MFR_VOUT_MIN Page 4";
                    dgv_FaultLog[1,102].Value = "MFR_VOUT_MIN Page 5";
                    dgv_FaultLog[1,103].Value = "MFR_VOUT_MIN Page 6";
                    dgv_FaultLog[1,104].Value = "MFR_VOUT_MIN Page 7";
                    dgv_FaultLog[1,105].Value = "MFR_VOUT_MIN Page 8";
                    dgv_FaultLog[1,106].Value = "MFR_VOUT_MIN Page 9";
                    dgv_FaultLog[1,107].Value = "MFR_VOUT_MIN Page 10";
                    dgv_FaultLog[1,108].Value = "MFR_VOUT_MIN Page 11";
                    dgv_FaultLog[1,109].Value = "RESERVED (0000h)";
                    // Row 109 is a minimum voltage in the variant 2 layout and reverts to a
                    // reserved hex word here.
                    dgv_FaultLog[3,109].Value = "0000h";
                    dgv_FaultLog[1,110].Value = "READ_TEMPERATURE Page 13";
                    // Row 110 starts the temperature block in this layout but is MFR_VOUT_MIN Page
                    // 15 in the variant 2 layout, so its value becomes a temperature placeholder.
                    dgv_FaultLog[3,110].Value = "0.00°C";
                    dgv_FaultLog[1,111].Value = "READ_TEMPERATURE Page 14";
                    dgv_FaultLog[1,112].Value = "READ_TEMPERATURE Page 15";
                    dgv_FaultLog[1,113].Value = "READ_TEMPERATURE Page 16";
                    dgv_FaultLog[1,114].Value = "READ_TEMPERATURE Page 17";
                    dgv_FaultLog[1,115].Value = "MFR_TEMPERATURE_PEAK Page 13";
                    dgv_FaultLog[1,116].Value = "MFR_TEMPERATURE_PEAK Page 14";
                    dgv_FaultLog[1,117].Value = "MFR_TEMPERATURE_PEAK Page 15";
                    dgv_FaultLog[1,118].Value = "MFR_TEMPERATURE_PEAK Page 16";
                    dgv_FaultLog[1,119].Value = "MFR_TEMPERATURE_PEAK Page 17";
                    dgv_FaultLog[1,120].Value = "MFR_TEMPERATURE_AVG Page 13";
                    dgv_FaultLog[1,121].Value = "MFR_TEMPERATURE_AVG Page 14";
                    dgv_FaultLog[1,122].Value = "MFR_TEMPERATURE_AVG Page 15";
                    dgv_FaultLog[1,123].Value = "MFR_TEMPERATURE_AVG Page 16";
                    dgv_FaultLog[1,124].Value = "MFR_TEMPERATURE_AVG Page 17";
                    dgv_FaultLog[1,125].Value = "RESERVED (0000h)";
                    // Row 125 holds a temperature average in the variant 2 layout and is reserved
                    // here, so only its value needs resetting to hex.
                    dgv_FaultLog[3,125].Value = "0000h";
                break;
                // Layout for variant 2: fourteen status rows (12 to 25) that add STATUS_VOUT and
                // pages 12 to 15, then three reserved rows. Three READ_VOUT samples for each of
                // pages 0 to 15 follow in rows 29 to 76, so a sample's row is 29 + 3 × page + t;
                // for example page 15, t = 2 gives 29 + 45 + 2 = 76. Then come two reserved rows,
                // sixteen peak rows, sixteen minimum rows, and fifteen temperature rows for pages
                // 17 to 21, with no reserved row at the end.
                case 2:
                    dgv_FaultLog[1,12].Value = "STATUS_VOUT Pages 12/13";
                    dgv_FaultLog[1,13].Value = "STATUS_VOUT Pages 14/15";
                    dgv_FaultLog[1,14].Value = "STATUS_MFR_SPECIFIC Pages 0/1";
                    dgv_FaultLog[1,15].Value = "STATUS_MFR_SPECIFIC Pages 2/3";
                    dgv_FaultLog[1,16].Value = "STATUS_MFR_SPECIFIC Pages 4/5";
                    dgv_FaultLog[1,17].Value = "STATUS_MFR_SPECIFIC Pages 6/7";
                    dgv_FaultLog[1,18].Value = "STATUS_MFR_SPECIFIC Pages 8/9";
                    dgv_FaultLog[1,19].Value = "STATUS_MFR_SPECIFIC Pages 10/11";
                    dgv_FaultLog[1,20].Value = "STATUS_MFR_SPECIFIC Pages 12/13";
                    dgv_FaultLog[1,21].Value = "STATUS_MFR_SPECIFIC Pages 14/15";
                    dgv_FaultLog[1,22].Value = "STATUS_MFR_SPECIFIC Page 255/00h";
                    dgv_FaultLog[1,23].Value = "STATUS_TEMPERATURE  Pages 17/18";
                    dgv_FaultLog[1,24].Value = "STATUS_TEMPERATURE  Pages 19/20";
                    // Rows 24 to 28 change from voltages to status and reserved words in this
                    // layout, so their values are reset to a hex placeholder.
                    dgv_FaultLog[3,24].Value = "0000h";
                    dgv_FaultLog[1,25].Value = "STATUS_TEMPERATURE  Page 21/00h";
                    dgv_FaultLog[3,25].Value = "0000h";
                    dgv_FaultLog[1,26].Value = "RESERVED (0000h)";
                    dgv_FaultLog[3,26].Value = "0000h";
                    dgv_FaultLog[1,27].Value = "RESERVED (0000h)";
                    dgv_FaultLog[3,27].Value = "0000h";
                    dgv_FaultLog[1,28].Value = "RESERVED (0000h)";
                    dgv_FaultLog[3,28].Value = "0000h";
                    dgv_FaultLog[1,29].Value = "READ_VOUT t = 0 Page 0";
                    dgv_FaultLog[1,30].Value = "READ_VOUT t = 1 Page 0";
                    dgv_FaultLog[1,31].Value = "READ_VOUT t = 2 Page 0";
                    dgv_FaultLog[1,32].Value = "READ_VOUT t = 0 Page 1";
                    dgv_FaultLog[1,33].Value = "READ_VOUT t = 1 Page 1";
                    dgv_FaultLog[1,34].Value = "READ_VOUT t = 2 Page 1";
                    dgv_FaultLog[1,35].Value = "READ_VOUT t = 0 Page 2";
                    dgv_FaultLog[1,36].Value = "READ_VOUT t = 1 Page 2";
                    dgv_FaultLog[1,37].Value = "READ_VOUT t = 2 Page 2";
                    dgv_FaultLog[1,38].Value = "READ_VOUT t = 0 Page 3";
                    dgv_FaultLog[1,39].Value = "READ_VOUT t = 1 Page 3";
                    dgv_FaultLog[1,40].Value = "READ_VOUT t = 2 Page 3";
                    dgv_FaultLog[1,41].Value = "READ_VOUT t = 0 Page 4";
                    dgv_FaultLog[1,42].Value = "READ_VOUT t = 1 Page 4";
                    dgv_FaultLog[1,43].Value = "READ_VOUT t = 2 Page 4";
                    dgv_FaultLog[1,44].Value = "READ_VOUT t = 0 Page 5";
                    dgv_FaultLog[1,45].Value = "READ_VOUT t = 1 Page 5";
                    dgv_FaultLog[1,46].Value = "READ_VOUT t = 2 Page 5";
                    dgv_FaultLog[1,47].Value = "READ_VOUT t = 0 Page 6";
                    dgv_FaultLog[1,48].Value = "READ_VOUT t = 1 Page 6";
                    dgv_FaultLog[1,49].Value = "READ_VOUT t = 2 Page 6";
                    dgv_FaultLog[1,50].Value = "READ_VOUT t = 0 Page 7";
                    dgv_FaultLog[1,51].Value = "READ_VOUT t = 1 Page 7";
                    dgv_FaultLog[1,52].Value = "READ_VOUT t = 2 Page 7";
                    dgv_FaultLog[1,53].Value = "READ_VOUT t = 0 Page 8";
                    dgv_FaultLog[1,54].Value = "READ_VOUT t = 1 Page 8";
                    dgv_FaultLog[1,55].Value = "READ_VOUT t = 2 Page 8";
                    dgv_FaultLog[1,56].Value = "READ_VOUT t = 0 Page 9";
                    dgv_FaultLog[1,57].Value = "READ_VOUT t = 1 Page 9";
                    dgv_FaultLog[1,58].Value = "READ_VOUT t = 2 Page 9";
                    dgv_FaultLog[1,59].Value = "READ_VOUT t = 0 Page 10";
                    dgv_FaultLog[1,60].Value = "READ_VOUT t = 1 Page 10";
                    dgv_FaultLog[1,61].Value = "READ_VOUT t = 2 Page 10";
                    dgv_FaultLog[1,62].Value = "READ_VOUT t = 0 Page 11";
                    dgv_FaultLog[1,63].Value = "READ_VOUT t = 1 Page 11";
                    dgv_FaultLog[1,64].Value = "READ_VOUT t = 2 Page 11";
                    dgv_FaultLog[1,65].Value = "READ_VOUT t = 0 Page 12";
                    dgv_FaultLog[1,66].Value = "READ_VOUT t = 1 Page 12";
                    dgv_FaultLog[1,67].Value = "READ_VOUT t = 2 Page 12";
                    dgv_FaultLog[1,68].Value = "READ_VOUT t = 0 Page 13";
                    dgv_FaultLog[1,69].Value = "READ_VOUT t = 1 Page 13";
                    dgv_FaultLog[1,70].Value = "READ_VOUT t = 2 Page 13";
                    dgv_FaultLog[1,71].Value = "READ_VOUT t = 0 Page 14";
                    dgv_FaultLog[1,72].Value = "READ_VOUT t = 1 Page 14";
                    dgv_FaultLog[1,73].Value = "READ_VOUT t = 2 Page 14";
                    dgv_FaultLog[1,74].Value = "READ_VOUT t = 0 Page 15";
                    dgv_FaultLog[1,75].Value = "READ_VOUT t = 1 Page 15";
                    dgv_FaultLog[1,76].Value = "READ_VOUT t = 2 Page 15";
                    dgv_FaultLog[1,77].Value = "RESERVED (0000h)";
                    // Rows 77 and 78 are voltage samples in the other layout and become reserved
                    // words here.
                    dgv_FaultLog[3,77].Value = "0000h";
                    dgv_FaultLog[1,78].Value = "RESERVED (0000h)";
                    dgv_FaultLog[3,78].Value = "0000h";
                    dgv_FaultLog[1,79].Value = "MFR_VOUT_PEAK Page 0";
                    dgv_FaultLog[1,80].Value = "MFR_VOUT_PEAK Page 1";
                    dgv_FaultLog[1,81].Value = "MFR_VOUT_PEAK Page 2";
                    dgv_FaultLog[1,82].Value = "MFR_VOUT_PEAK Page 3";
                    dgv_FaultLog[1,83].Value = "MFR_VOUT_PEAK Page 4";
                    dgv_FaultLog[1,84].Value = "MFR_VOUT_PEAK Page 5";
                    // Row 84 is reserved in the other layout and falls inside the peak-voltage
                    // block here.
                    dgv_FaultLog[3,84].Value = "0.000V";
                    dgv_FaultLog[1,85].Value = "MFR_VOUT_PEAK Page 6";
                    dgv_FaultLog[1,86].Value = "MFR_VOUT_PEAK Page 7";
                    dgv_FaultLog[1,87].Value = "MFR_VOUT_PEAK Page 8";
                    dgv_FaultLog[1,88].Value = "MFR_VOUT_PEAK Page 9";
                    dgv_FaultLog[1,89].Value = "MFR_VOUT_PEAK Page 10";
                    dgv_FaultLog[1,90].Value = "MFR_VOUT_PEAK Page 11";
                    dgv_FaultLog[1,91].Value = "MFR_VOUT_PEAK Page 12";
                    dgv_FaultLog[1,92].Value = "MFR_VOUT_PEAK Page 13";
                    dgv_FaultLog[1,93].Value = "MFR_VOUT_PEAK Page 14";
                    dgv_FaultLog[1,94].Value = "MFR_VOUT_PEAK Page 15";
                    dgv_FaultLog[1,95].Value = "MFR_VOUT_MIN Page 0";
                    dgv_FaultLog[1,96].Value = "MFR_VOUT_MIN Page 1";
                    dgv_FaultLog[1,97].Value = "MFR_VOUT_MIN Page 2";
                    dgv_FaultLog[1,98].Value = "MFR_VOUT_MIN Page 3";
                    dgv_FaultLog[1,99].Value = "MFR_VOUT_MIN Page 4";
                    dgv_FaultLog[1,100].Value = "MFR_VOUT_MIN Page 5";
                    dgv_FaultLog[1,101].Value = "MFR_VOUT_MIN Page 6";
                    dgv_FaultLog[1,102].Value = "MFR_VOUT_MIN Page 7";
                    dgv_FaultLog[1,103].Value = "MFR_VOUT_MIN Page 8";
                    dgv_FaultLog[1,104].Value = "MFR_VOUT_MIN Page 9";
                    dgv_FaultLog[1,105].Value = "MFR_VOUT_MIN Page 10";
                    dgv_FaultLog[1,106].Value = "MFR_VOUT_MIN Page 11";
                    dgv_FaultLog[1,107].Value = "MFR_VOUT_MIN Page 12";
                    dgv_FaultLog[1,108].Value = "MFR_VOUT_MIN Page 13";
                    dgv_FaultLog[1,109].Value = "MFR_VOUT_MIN Page 14";
                    // Rows 109 and 110 are minimum voltages here, in place of a reserved word and
                    // a temperature in the other layout.
                    dgv_FaultLog[3,109].Value = "0.000V";
                    dgv_FaultLog[1,110].Value = "MFR_VOUT_MIN Page 15";
                    dgv_FaultLog[3,110].Value = "0.000V" ;
                    dgv_FaultLog[1,111].Value = "READ_TEMPERATURE Page 17";
                    dgv_FaultLog[1,112].Value = "READ_TEMPERATURE Page 18";
                    dgv_FaultLog[1,113].Value = "READ_TEMPERATURE Page 19";
                    dgv_FaultLog[1,114].Value = "READ_TEMPERATURE Page 20";
                    dgv_FaultLog[1,115].Value = "READ_TEMPERATURE Page 21";
                    dgv_FaultLog[1,116].Value = "MFR_TEMPERATURE_PEAK Page 17";
                    dgv_FaultLog[1,117].Value = "MFR_TEMPERATURE_PEAK Page 18";
                    dgv_FaultLog[1,118].Value = "MFR_TEMPERATURE_PEAK Page 19";
                    dgv_FaultLog[1,119].Value = "MFR_TEMPERATURE_PEAK Page 20";
                    dgv_FaultLog[1,120].Value = "MFR_TEMPERATURE_PEAK Page 21";
                    dgv_FaultLog[1,121].Value = "MFR_TEMPERATURE_AVG Page 17";
                    dgv_FaultLog[1,122].Value = "MFR_TEMPERATURE_AVG Page 18";
                    dgv_FaultLog[1,123].Value = "MFR_TEMPERATURE_AVG Page 19";
                    dgv_FaultLog[1,124].Value = "MFR_TEMPERATURE_AVG Page 20";
                    dgv_FaultLog[1,125].Value = "MFR_TEMPERATURE_AVG Page 21";
                    // Row 125 becomes a temperature average here, in place of a reserved word.
                    dgv_FaultLog[3,125].Value = "0.00°C";
                break;
            }
        }

        /// <summary>
        /// Turns the board power on and off
        /// Sends OPERATION command.
        /// PMBUS Address 01h
        /// PAGE = FFh
        /// Data Byte = 80h for Power On
        ///             00h for Power Off (Sequenced)
        ///             40h for Power Off (Immediate)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Power_Click(object sender, EventArgs e)
        {
            // failed gathers each write's result with |=, which always runs the right-hand call.
            // The OPERATION write is therefore still attempted when the PAGE write has already
            // failed.
            bool failed = false;
            byte[] data = new byte[1];
            // Without the adapter no write is attempted, and the caption, which is the tracked
            // power state, stays as it was.
            if(!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }

            // The caption is the handler's only record of whether power is on, and it flips only
            // after both writes succeed.
            if(btn_Power.Text == "Turn Power On")
            {
                // PAGE (register 00h) must be written first, because the OPERATION write that
                // follows acts on whichever page is currently selected.
                data[0] = 0xFF;
                failed |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0x00, data);

                data[0] = 0x80;
                failed |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0x01, data);

                // On failure the caption is left unchanged, so the next click tries to power on
                // again. The PAGE write may still have taken effect.
                if (failed)
                {
                    txt_Status.Text += "Power On Failed\r\n";
                    return;
                }
                // data[0] still holds the OPERATION byte, so the log shows the value actually
                // sent; ToString("X2") turns 0x80 into "80", giving "80h".
                txt_Status.Text += String.Format("{0:X}h written to Operation(01h)\r\n", data[0].ToString("X2"));
                btn_Power.Text = "Turn Power Off";
                // The CRC buttons stay disabled while power is on and are re-enabled only by a
                // successful power-off.
                btn_CalCRC.Enabled = false;
                btn_WriteCRC.Enabled = false;
                btn_ReadCRC.Enabled = false;
            }
            else
            {
                data[0] = 0xFF;
                failed |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0x00, data);
                // Index 0 selects the immediate turn-off byte. Any other index, including -1 when
                // nothing is selected, sends the sequenced byte.
                if (cb_PowerDown.SelectedIndex == 0)
                {
                    data[0] = 0x40;
                    failed |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0x01, data);
                }
                else
                {
                    data[0] = 0x00;
                    failed |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0x01, data);
                }
                // As with power-on, a failure keeps the caption, so the next click repeats the
                // power-off attempt.
                if (failed)
                {
                    txt_Status.Text += "Power Off Failed\r\n";
                    return;
                }
                txt_Status.Text += String.Format("{0:X}h written to Operation(01h) to Power Off\r\n", data[0].ToString("X2"));
                btn_Power.Text = "Turn Power On";
                // The CRC buttons become usable only once power is off.
                btn_CalCRC.Enabled = true;
                btn_WriteCRC.Enabled = true;
                btn_ReadCRC.Enabled = true;
            }

        }


        /// <summary>
        /// Runs after every append or clear. Moving the caret to the end and scrolling keeps the
        /// newest line visible, and Refresh repaints at once so messages added during a long
        /// handler show before it returns.
        /// </summary>
        private void txt_Status_TextChanged(object sender, EventArgs e)
        {
            txt_Status.SelectionStart = txt_Status.Text.Length;
            txt_Status.ScrollToCaret();
            txt_Status.Refresh();
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            // Clearing also raises TextChanged, which puts the caret back at position 0.
            txt_Status.Text = "";
        }

        /// <summary>
        /// Saves the whole status log to a text file the user chooses. Cancelling the dialog writes
        /// nothing and logs nothing.
        /// </summary>
        private void btn_SaveLog_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Text File | *.txt";
            saveFileDialog1.DefaultExt = "txt";
            DialogResult dr = saveFileDialog1.ShowDialog();
            if(dr == DialogResult.OK)
            {
                Stream myStream;
                // OpenFile opens the chosen path for writing. A null stream is reported in the log
                // instead of being written to.
                if((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    // Closing the writer also closes the stream it wraps, so myStream needs no
                    // separate close.
                    StreamWriter sw = new StreamWriter(myStream);
                    sw.Write(txt_Status.Text);
                    sw.Flush();
                    sw.Close();
                    // The completion line is appended after the text has been written, so it
                    // appears in the window but not in the saved file.
                    txt_Status.Text += "Save LOG File Complete\r\n";
                }
                else
                {
                    txt_Status.Text += "Save File Failed!\r\n";
                }

            }
        }

    }
}
