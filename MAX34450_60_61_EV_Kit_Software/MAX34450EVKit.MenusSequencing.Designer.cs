using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.Xml.Serialization;
using System.IO;
using MAX34450_60_61_EV_Kit_Software.Properties;
using System.Text.RegularExpressions;


namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        /// <summary>
        /// Builds the menus and Sequencing tab, then finishes setup through
        /// InitializeComponentPart2 to Part5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadXMLOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savecsvFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_FindDeivces = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_SelectDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.autoPollingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TwoHmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FiveHmsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.OneTmsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_MAX34450 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_MAX34460 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_MAX34461 = new System.Windows.Forms.ToolStripMenuItem();
            this.lockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_LOCKOff = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_LOCKOn = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.rb_ControlHigh = new System.Windows.Forms.RadioButton();
            this.chk_OperationEnable = new System.Windows.Forms.CheckBox();
            this.chk_ControlEnable = new System.Windows.Forms.CheckBox();
            this.rb_ControlLow = new System.Windows.Forms.RadioButton();
            this.btn_ReadFreq = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.ud_SetFreq = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.rb_Dual = new System.Windows.Forms.RadioButton();
            this.rb_Single = new System.Windows.Forms.RadioButton();
            this.lbl_Dual = new System.Windows.Forms.Label();
            this.ud_RetryTime = new System.Windows.Forms.NumericUpDown();
            this.cb_PowerDown = new System.Windows.Forms.ComboBox();
            this.cb_SeqMode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dgv_Seq = new System.Windows.Forms.DataGridView();
            this.ChannelSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnableSeq = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OutputType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Timeslot = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Group = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TONDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TONMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TOFFDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Global = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Alarms = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.FaultResSeq = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LogFaultsSeq = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.ccGroupBox1 = new CustomClasses.CCGroupBox();
            this.rb_PowerDown = new System.Windows.Forms.RadioButton();
            this.rb_PowerUp = new System.Windows.Forms.RadioButton();
            this.ccSequenceMainFrame1 = new CustomClasses.CCGraph.CCSequenceMainFrame();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.HeaderNominal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderResistive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderUVFault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderUVWarn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderOVWarn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderOVFault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderPGOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderPGOff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderOTFault = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.HeaderFaultResponse = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.HeaderLogFault = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv_MonVolt = new CustomClasses.CCDataGridView();
            this.Channel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nominal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResistiveRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UVFault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UVFPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UVWarn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UVWPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OVWarn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OVWPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OVFault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OVFPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PGOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PGOnPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PGOff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PGOffPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OTFaultRes = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FaultRes = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LOGFaultsMon = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ud_PGDelay = new System.Windows.Forms.NumericUpDown();
            this.lbl_PGDelay = new System.Windows.Forms.Label();
            this.gb_watchdog = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rb_Dep = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.rb_Ind = new System.Windows.Forms.RadioButton();
            this.btn_RESETWD = new System.Windows.Forms.Button();
            this.rb_OutMR = new System.Windows.Forms.RadioButton();
            this.rb_OutOnly = new System.Windows.Forms.RadioButton();
            this.label27 = new System.Windows.Forms.Label();
            this.chk_WDEnable = new System.Windows.Forms.CheckBox();
            this.cb_WDTimeout = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cb_Startup = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dgv_MonTemp = new CustomClasses.CCDataGridView();
            this.TempSensor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnableTemp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OTWarn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OTFault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_MonCurrent = new System.Windows.Forms.Label();
            this.dgv_MonCurrent = new CustomClasses.CCDataGridView();
            this.CurrentSensor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SenseResistor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnableCurrent = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OCWarn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OCFault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FaultResCurrent = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgv_MarginHeader = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderMargin = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.HeaderSlope = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.HeaderOpen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DACHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderMarginLow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderMarginHigh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderPolled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_MarginVolt = new CustomClasses.CCDataGridView();
            this.ChannelMargin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Margining = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Slope = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OpenLoop = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Seed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarginLow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MLPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarginHigh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MHPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Polled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txt_Seed = new System.Windows.Forms.TextBox();
            this.txt_lSeed = new System.Windows.Forms.TextBox();
            this.txt_R3 = new System.Windows.Forms.TextBox();
            this.txt_StepSize = new System.Windows.Forms.TextBox();
            this.txt_Range = new System.Windows.Forms.TextBox();
            this.txt_Rfs = new System.Windows.Forms.TextBox();
            this.txt_labelR3 = new System.Windows.Forms.TextBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.txt_IFB = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.btn_RdStatusVout = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_AllMargins = new System.Windows.Forms.ComboBox();
            this.ud_NominalVDD = new System.Windows.Forms.NumericUpDown();
            this.ud_MarginRange = new System.Windows.Forms.NumericUpDown();
            this.ud_Vout = new System.Windows.Forms.NumericUpDown();
            this.ud_VFB = new System.Windows.Forms.NumericUpDown();
            this.ud_R2 = new System.Windows.Forms.NumericUpDown();
            this.ud_R1 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.rb_DAC = new System.Windows.Forms.RadioButton();
            this.rb_PWMorDAC = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_NominalVDD = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txt_VFB = new System.Windows.Forms.TextBox();
            this.pb_PWM = new System.Windows.Forms.PictureBox();
            this.pb_DAC = new System.Windows.Forms.PictureBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btn_ReadPOR = new System.Windows.Forms.Button();
            this.lbl_POR = new System.Windows.Forms.Label();
            this.btn_ReadId = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.dgv_IDCommands = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDHex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_LOCK = new System.Windows.Forms.Button();
            this.btn_ResetTime = new System.Windows.Forms.Button();
            this.txt_timeCount = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btn_ClearAlarm = new System.Windows.Forms.Button();
            this.dgv_StatusTemp = new System.Windows.Forms.DataGridView();
            this.StatusTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusOT = new System.Windows.Forms.DataGridViewImageColumn();
            this.StatusTempPolled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_StatusCurrent = new System.Windows.Forms.DataGridView();
            this.statusCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusOC = new System.Windows.Forms.DataGridViewImageColumn();
            this.statusCURPolled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_misc = new System.Windows.Forms.DataGridView();
            this.misc_Headers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.misc_status = new System.Windows.Forms.DataGridViewImageColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.btn_ClearFaults = new System.Windows.Forms.Button();
            this.btn_ReadStatus = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.lbl_StatusCurrent = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dgv_StatVolt = new System.Windows.Forms.DataGridView();
            this.ChannelStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UVStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.OVStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.TONStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.PGStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.ONStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.PolledStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.ccGroupBox3 = new CustomClasses.CCGroupBox();
            this.dgv_DataGraphPower = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_DataGraphCurrent = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_DataGraphTemp = new System.Windows.Forms.DataGridView();
            this.TempDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_DataGraphVolt = new System.Windows.Forms.DataGridView();
            this.GraphShow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label30 = new System.Windows.Forms.Label();
            this.ccGroupBox2 = new CustomClasses.CCGroupBox();
            this.txt_PollCount = new System.Windows.Forms.TextBox();
            this.ck_DataLogOff = new System.Windows.Forms.CheckBox();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btn_DataLogRead = new System.Windows.Forms.Button();
            this.cb_SelectData = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.ccgb_Graph = new CustomClasses.CCGroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ccScrollingGraph1 = new CustomClasses.CCGraph.CCScrollingGraph();
            this.btn_SaveData = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chk_EnableOW = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cb_LogDepth = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_RDFaultLog = new System.Windows.Forms.Button();
            this.btn_ClearFaultLog = new System.Windows.Forms.Button();
            this.txt_LogCount = new System.Windows.Forms.TextBox();
            this.btn_ForceFaultLog = new System.Windows.Forms.Button();
            this.btn_Dump = new System.Windows.Forms.Button();
            this.dgv_FaultLog = new System.Windows.Forms.DataGridView();
            this.FaultByte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FaultParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FaultHex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FaultDirect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_CalCRC = new System.Windows.Forms.Button();
            this.btn_WriteCRC = new System.Windows.Forms.Button();
            this.txt_MFR_DATE = new System.Windows.Forms.TextBox();
            this.txt_CRC = new System.Windows.Forms.TextBox();
            this.btn_ReadCRC = new System.Windows.Forms.Button();
            this.btn_SoftReset = new System.Windows.Forms.Button();
            this.lbl_50Note = new System.Windows.Forms.Label();
            this.lbl_60Note = new System.Windows.Forms.Label();
            this.lbl_B15Des = new System.Windows.Forms.Label();
            this.lbl_B13Des = new System.Windows.Forms.Label();
            this.lbl_B14Des = new System.Windows.Forms.Label();
            this.lbl_B12Des = new System.Windows.Forms.Label();
            this.lbl_B11Des = new System.Windows.Forms.Label();
            this.lbl_B10Des = new System.Windows.Forms.Label();
            this.lbl_B9Des = new System.Windows.Forms.Label();
            this.lbl_B8Des = new System.Windows.Forms.Label();
            this.lbl_B7Des = new System.Windows.Forms.Label();
            this.lbl_B6Des = new System.Windows.Forms.Label();
            this.lbl_B5Des = new System.Windows.Forms.Label();
            this.lbl_B4Des = new System.Windows.Forms.Label();
            this.lbl_B3Des = new System.Windows.Forms.Label();
            this.lbl_B2Des = new System.Windows.Forms.Label();
            this.lbl_B1Des = new System.Windows.Forms.Label();
            this.lbl_B0Des = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lbl_B15 = new System.Windows.Forms.Label();
            this.lbl_B14 = new System.Windows.Forms.Label();
            this.lbl_B13 = new System.Windows.Forms.Label();
            this.lbl_B12 = new System.Windows.Forms.Label();
            this.lbl_B11 = new System.Windows.Forms.Label();
            this.lbl_B10 = new System.Windows.Forms.Label();
            this.lbl_B9 = new System.Windows.Forms.Label();
            this.lbl_B8 = new System.Windows.Forms.Label();
            this.lbl_B7 = new System.Windows.Forms.Label();
            this.lbl_B6 = new System.Windows.Forms.Label();
            this.lbl_B5 = new System.Windows.Forms.Label();
            this.lbl_B4 = new System.Windows.Forms.Label();
            this.lbl_B3 = new System.Windows.Forms.Label();
            this.lbl_B2 = new System.Windows.Forms.Label();
            this.lbl_B1 = new System.Windows.Forms.Label();
            this.lbl_B0 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cb_BitDes = new System.Windows.Forms.ComboBox();
            this.cb_SelectPage = new System.Windows.Forms.ComboBox();
            this.btn_RestoreFlash = new System.Windows.Forms.Button();
            this.btn_SaveFlash = new System.Windows.Forms.Button();
            this.btn_ReadAll = new System.Windows.Forms.Button();
            this.dgv_Registers = new System.Windows.Forms.DataGridView();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CommandName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txt_Status = new System.Windows.Forms.TextBox();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.lbl_EVKitStatus = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.btn_Power = new System.Windows.Forms.Button();
            this.cb_Device = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btn_SaveLog = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn8 = new System.Windows.Forms.DataGridViewImageColumn();
            this.pb_Power = new System.Windows.Forms.PictureBox();
            this.pb_Status = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_SetFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_RetryTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Seq)).BeginInit();
            this.tabPage8.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ccGroupBox1)).SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MonVolt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_PGDelay)).BeginInit();
            this.gb_watchdog.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MonTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MonCurrent)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MarginHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MarginVolt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_NominalVDD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_MarginRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Vout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_VFB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_R2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_R1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_PWM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DAC)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_IDCommands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StatusTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StatusCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_misc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StatVolt)).BeginInit();
            this.tabPage9.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ccGroupBox3)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataGraphPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataGraphCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataGraphTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataGraphVolt)).BeginInit();
            ((System.Windows.Forms.Control)(this.ccGroupBox2)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.ccgb_Graph)).SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_FaultLog)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Registers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.connectionToolStripMenuItem,
            this.autoPollingToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.lockToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1065, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.openToolStripMenuItem,
            this.loadXMLOnlyToolStripMenuItem,
            this.savecsvFileToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 22);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.saveToolStripMenuItem.Text = "Save Project";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.saveAsToolStripMenuItem.Text = "Save Project As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.openToolStripMenuItem.Text = "Load Project";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // loadXMLOnlyToolStripMenuItem
            // 
            this.loadXMLOnlyToolStripMenuItem.Name = "loadXMLOnlyToolStripMenuItem";
            this.loadXMLOnlyToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.loadXMLOnlyToolStripMenuItem.Text = "Load XML Only";
            this.loadXMLOnlyToolStripMenuItem.Click += new System.EventHandler(this.loadXMLOnlyToolStripMenuItem_Click);
            // 
            // savecsvFileToolStripMenuItem
            // 
            this.savecsvFileToolStripMenuItem.Name = "savecsvFileToolStripMenuItem";
            this.savecsvFileToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.savecsvFileToolStripMenuItem.Text = "Create Report";
            this.savecsvFileToolStripMenuItem.Click += new System.EventHandler(this.savecsvFileToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // connectionToolStripMenuItem
            // 
            this.connectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_FindDeivces,
            this.tsm_SelectDevice});
            this.connectionToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.connectionToolStripMenuItem.Name = "connectionToolStripMenuItem";
            this.connectionToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.connectionToolStripMenuItem.Text = "Connection";
            // 
            // tsm_FindDeivces
            // 
            this.tsm_FindDeivces.Name = "tsm_FindDeivces";
            this.tsm_FindDeivces.Size = new System.Drawing.Size(208, 22);
            this.tsm_FindDeivces.Text = "Find Slave Addresses...";
            this.tsm_FindDeivces.Click += new System.EventHandler(this.findAddressToolStripMenuItem_Click);
            // 
            // tsm_SelectDevice
            // 
            this.tsm_SelectDevice.Name = "tsm_SelectDevice";
            this.tsm_SelectDevice.Size = new System.Drawing.Size(208, 22);
            this.tsm_SelectDevice.Text = "Select Slave Address";
            this.tsm_SelectDevice.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsm_SelectDevice_DropDownItemClicked);
            // 
            // autoPollingToolStripMenuItem
            // 
            this.autoPollingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.offToolStripMenuItem,
            this.ONToolStripMenuItem,
            this.TwoHmsToolStripMenuItem,
            this.FiveHmsToolStripMenuItem1,
            this.OneTmsToolStripMenuItem2});
            this.autoPollingToolStripMenuItem.Name = "autoPollingToolStripMenuItem";
            this.autoPollingToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.autoPollingToolStripMenuItem.Text = "Auto Polling";
            // 
            // offToolStripMenuItem
            // 
            this.offToolStripMenuItem.Checked = true;
            this.offToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.offToolStripMenuItem.Name = "offToolStripMenuItem";
            this.offToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.offToolStripMenuItem.Text = "OFF";
            this.offToolStripMenuItem.Click += new System.EventHandler(this.offToolStripMenuItem_Click);
            // 
            // ONToolStripMenuItem
            // 
            this.ONToolStripMenuItem.Name = "ONToolStripMenuItem";
            this.ONToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.ONToolStripMenuItem.Text = "300ms";
            this.ONToolStripMenuItem.Click += new System.EventHandler(this.ONToolStripMenuItem_Click);
            // 
            // TwoHmsToolStripMenuItem
            // 
            this.TwoHmsToolStripMenuItem.Name = "TwoHmsToolStripMenuItem";
            this.TwoHmsToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.TwoHmsToolStripMenuItem.Text = "500ms";
            this.TwoHmsToolStripMenuItem.Click += new System.EventHandler(this.TwoHmsToolStripMenuItem_Click);
            // 
            // FiveHmsToolStripMenuItem1
            // 
            this.FiveHmsToolStripMenuItem1.Name = "FiveHmsToolStripMenuItem1";
            this.FiveHmsToolStripMenuItem1.Size = new System.Drawing.Size(114, 22);
            this.FiveHmsToolStripMenuItem1.Text = "800ms";
            this.FiveHmsToolStripMenuItem1.Click += new System.EventHandler(this.FiveHmsToolStripMenuItem1_Click);
            // 
            // OneTmsToolStripMenuItem2
            // 
            this.OneTmsToolStripMenuItem2.Name = "OneTmsToolStripMenuItem2";
            this.OneTmsToolStripMenuItem2.Size = new System.Drawing.Size(114, 22);
            this.OneTmsToolStripMenuItem2.Text = "1000ms";
            this.OneTmsToolStripMenuItem2.Click += new System.EventHandler(this.OneTmsToolStripMenuItem2_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_MAX34450,
            this.tsm_MAX34460,
            this.tsm_MAX34461});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(54, 22);
            this.deviceToolStripMenuItem.Text = "Device";
            // 
            // tsm_MAX34450
            // 
            this.tsm_MAX34450.Name = "tsm_MAX34450";
            this.tsm_MAX34450.Size = new System.Drawing.Size(130, 22);
            this.tsm_MAX34450.Text = "MAX34450";
            this.tsm_MAX34450.Visible = false;
            // 
            // tsm_MAX34460
            // 
            this.tsm_MAX34460.Checked = true;
            this.tsm_MAX34460.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsm_MAX34460.Name = "tsm_MAX34460";
            this.tsm_MAX34460.Size = new System.Drawing.Size(130, 22);
            this.tsm_MAX34460.Text = "MAX34460";
            this.tsm_MAX34460.Click += new System.EventHandler(this.tsm_MAX34460_Click);
            // 
            // tsm_MAX34461
            // 
            this.tsm_MAX34461.Name = "tsm_MAX34461";
            this.tsm_MAX34461.Size = new System.Drawing.Size(130, 22);
            this.tsm_MAX34461.Text = "MAX34461";
            this.tsm_MAX34461.Click += new System.EventHandler(this.tsm_MAX34461_Click);
            // 
            // lockToolStripMenuItem
            // 
            this.lockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_LOCKOff,
            this.tsm_LOCKOn});
            this.lockToolStripMenuItem.Name = "lockToolStripMenuItem";
            this.lockToolStripMenuItem.Size = new System.Drawing.Size(66, 22);
            this.lockToolStripMenuItem.Text = "GUI Lock";
            // 
            // tsm_LOCKOff
            // 
            this.tsm_LOCKOff.Checked = true;
            this.tsm_LOCKOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsm_LOCKOff.Name = "tsm_LOCKOff";
            this.tsm_LOCKOff.Size = new System.Drawing.Size(95, 22);
            this.tsm_LOCKOff.Text = "OFF";
            this.tsm_LOCKOff.Click += new System.EventHandler(this.tsm_LOCKOff_Click);
            // 
            // tsm_LOCKOn
            // 
            this.tsm_LOCKOn.Name = "tsm_LOCKOn";
            this.tsm_LOCKOn.Size = new System.Drawing.Size(95, 22);
            this.tsm_LOCKOn.Text = "ON";
            this.tsm_LOCKOn.Click += new System.EventHandler(this.tsm_LOCKOn_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Location = new System.Drawing.Point(2, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1064, 598);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.btn_ReadFreq);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.ud_SetFreq);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.rb_Dual);
            this.tabPage2.Controls.Add(this.rb_Single);
            this.tabPage2.Controls.Add(this.lbl_Dual);
            this.tabPage2.Controls.Add(this.ud_RetryTime);
            this.tabPage2.Controls.Add(this.cb_PowerDown);
            this.tabPage2.Controls.Add(this.cb_SeqMode);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.dgv_Seq);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1056, 572);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Sequencing";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.rb_ControlHigh);
            this.groupBox2.Controls.Add(this.chk_OperationEnable);
            this.groupBox2.Controls.Add(this.chk_ControlEnable);
            this.groupBox2.Controls.Add(this.rb_ControlLow);
            this.groupBox2.Location = new System.Drawing.Point(673, 26);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(373, 74);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "On/Off Config";
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Location = new System.Drawing.Point(193, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(169, 15);
            this.label15.TabIndex = 2;
            this.label15.Text = "Control Pin Polarity";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rb_ControlHigh
            // 
            this.rb_ControlHigh.AutoSize = true;
            this.rb_ControlHigh.Location = new System.Drawing.Point(282, 41);
            this.rb_ControlHigh.Name = "rb_ControlHigh";
            this.rb_ControlHigh.Size = new System.Drawing.Size(80, 17);
            this.rb_ControlHigh.TabIndex = 4;
            this.rb_ControlHigh.TabStop = true;
            this.rb_ControlHigh.Text = "Active High";
            this.rb_ControlHigh.UseVisualStyleBackColor = true;
            // 
            // chk_OperationEnable
            // 
            this.chk_OperationEnable.AutoSize = true;
            this.chk_OperationEnable.Checked = true;
            this.chk_OperationEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_OperationEnable.Location = new System.Drawing.Point(13, 25);
            this.chk_OperationEnable.Name = "chk_OperationEnable";
            this.chk_OperationEnable.Size = new System.Drawing.Size(174, 17);
            this.chk_OperationEnable.TabIndex = 0;
            this.chk_OperationEnable.Text = "OPERATION command Enable";
            this.chk_OperationEnable.UseVisualStyleBackColor = true;
            this.chk_OperationEnable.CheckedChanged += new System.EventHandler(this.chk_OperationEnable_CheckedChanged);
            // 
            // chk_ControlEnable
            // 
            this.chk_ControlEnable.AutoSize = true;
            this.chk_ControlEnable.Location = new System.Drawing.Point(13, 48);
            this.chk_ControlEnable.Name = "chk_ControlEnable";
            this.chk_ControlEnable.Size = new System.Drawing.Size(131, 17);
            this.chk_ControlEnable.TabIndex = 1;
            this.chk_ControlEnable.Text = "CONTROL pin Enable";
            this.chk_ControlEnable.UseVisualStyleBackColor = true;
            this.chk_ControlEnable.CheckedChanged += new System.EventHandler(this.chk_ControlEnable_CheckedChanged);
            // 
            // rb_ControlLow
            // 
            this.rb_ControlLow.AutoSize = true;
            this.rb_ControlLow.Checked = true;
            this.rb_ControlLow.Location = new System.Drawing.Point(193, 41);
            this.rb_ControlLow.Name = "rb_ControlLow";
            this.rb_ControlLow.Size = new System.Drawing.Size(78, 17);
            this.rb_ControlLow.TabIndex = 3;
            this.rb_ControlLow.TabStop = true;
            this.rb_ControlLow.Text = "Active Low";
            this.rb_ControlLow.UseVisualStyleBackColor = true;
            this.rb_ControlLow.CheckedChanged += new System.EventHandler(this.rb_ControlLow_CheckedChanged);
            // 
            // btn_ReadFreq
            // 
            this.btn_ReadFreq.Location = new System.Drawing.Point(606, 546);
            this.btn_ReadFreq.Name = "btn_ReadFreq";
            this.btn_ReadFreq.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadFreq.TabIndex = 14;
            this.btn_ReadFreq.Text = "Read";
            this.btn_ReadFreq.UseVisualStyleBackColor = true;
            this.btn_ReadFreq.Visible = false;
            this.btn_ReadFreq.Click += new System.EventHandler(this.btn_ReadFreq_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(572, 553);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(13, 13);
            this.label29.TabIndex = 13;
            this.label29.Text = "h";
            this.label29.Visible = false;
            // 
            // ud_SetFreq
            // 
            this.ud_SetFreq.Hexadecimal = true;
            this.ud_SetFreq.Location = new System.Drawing.Point(522, 546);
            this.ud_SetFreq.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ud_SetFreq.Name = "ud_SetFreq";
            this.ud_SetFreq.Size = new System.Drawing.Size(44, 20);
            this.ud_SetFreq.TabIndex = 12;
            this.ud_SetFreq.Value = new decimal(new int[] {
            157,
            0,
            0,
            0});
            this.ud_SetFreq.Visible = false;
            this.ud_SetFreq.ValueChanged += new System.EventHandler(this.ud_SetFreq_ValueChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(440, 548);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(76, 13);
            this.label28.TabIndex = 11;
            this.label28.Text = "I2C Frequency";
            this.label28.Visible = false;
            // 
            // rb_Dual
            // 
            this.rb_Dual.AutoSize = true;
            this.rb_Dual.Location = new System.Drawing.Point(92, 70);
            this.rb_Dual.Name = "rb_Dual";
            this.rb_Dual.Size = new System.Drawing.Size(47, 17);
            this.rb_Dual.TabIndex = 2;
            this.rb_Dual.Text = "Dual";
            this.rb_Dual.UseVisualStyleBackColor = true;
            // 
            // rb_Single
            // 
            this.rb_Single.AutoSize = true;
            this.rb_Single.Checked = true;
            this.rb_Single.Location = new System.Drawing.Point(18, 70);
            this.rb_Single.Name = "rb_Single";
            this.rb_Single.Size = new System.Drawing.Size(54, 17);
            this.rb_Single.TabIndex = 1;
            this.rb_Single.TabStop = true;
            this.rb_Single.Text = "Single";
            this.rb_Single.UseVisualStyleBackColor = true;
            this.rb_Single.CheckedChanged += new System.EventHandler(this.rb_Single_CheckedChanged);
            // 
            // lbl_Dual
            // 
            this.lbl_Dual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Dual.Location = new System.Drawing.Point(18, 48);
            this.lbl_Dual.Name = "lbl_Dual";
            this.lbl_Dual.Size = new System.Drawing.Size(121, 16);
            this.lbl_Dual.TabIndex = 0;
            this.lbl_Dual.Text = "Sequencing Mode";
            this.lbl_Dual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ud_RetryTime
            // 
            this.ud_RetryTime.DecimalPlaces = 1;
            this.ud_RetryTime.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.ud_RetryTime.Location = new System.Drawing.Point(533, 69);
            this.ud_RetryTime.Maximum = new decimal(new int[] {
            6553,
            0,
            0,
            0});
            this.ud_RetryTime.Name = "ud_RetryTime";
            this.ud_RetryTime.Size = new System.Drawing.Size(108, 20);
            this.ud_RetryTime.TabIndex = 8;
            this.ud_RetryTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.ud_RetryTime.ValueChanged += new System.EventHandler(this.ud_RetryTime_ValueChanged);
            // 
            // cb_PowerDown
            // 
            this.cb_PowerDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PowerDown.FormattingEnabled = true;
            this.cb_PowerDown.Items.AddRange(new object[] {
            "Use TOFF Delay",
            "Simultaneous"});
            this.cb_PowerDown.Location = new System.Drawing.Point(366, 68);
            this.cb_PowerDown.Name = "cb_PowerDown";
            this.cb_PowerDown.Size = new System.Drawing.Size(121, 21);
            this.cb_PowerDown.TabIndex = 6;
            this.cb_PowerDown.SelectedIndexChanged += new System.EventHandler(this.cb_PowerDown_SelectedIndexChanged);
            // 
            // cb_SeqMode
            // 
            this.cb_SeqMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SeqMode.FormattingEnabled = true;
            this.cb_SeqMode.Items.AddRange(new object[] {
            "PMBus (time-based)",
            "Timeslot (event-based)"});
            this.cb_SeqMode.Location = new System.Drawing.Point(184, 68);
            this.cb_SeqMode.Name = "cb_SeqMode";
            this.cb_SeqMode.Size = new System.Drawing.Size(137, 21);
            this.cb_SeqMode.TabIndex = 4;
            this.cb_SeqMode.SelectedIndexChanged += new System.EventHandler(this.cb_SeqMode_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(532, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 15);
            this.label6.TabIndex = 7;
            this.label6.Text = "Fault Retry Time (ms)";
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(366, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 15);
            this.label5.TabIndex = 5;
            this.label5.Text = "Power Down Action";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(184, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Sequencing Mode";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgv_Seq
            // 
            this.dgv_Seq.AllowUserToAddRows = false;
            this.dgv_Seq.AllowUserToDeleteRows = false;
            this.dgv_Seq.AllowUserToResizeColumns = false;
            this.dgv_Seq.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.PowderBlue;
            this.dgv_Seq.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Seq.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Seq.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Seq.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChannelSeq,
            this.EnableSeq,
            this.OutputType,
            this.Timeslot,
            this.Group,
            this.TONDelay,
            this.TONMax,
            this.TOFFDelay,
            this.Global,
            this.Alarms,
            this.FaultResSeq,
            this.LogFaultsSeq});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Seq.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_Seq.Location = new System.Drawing.Point(6, 116);
            this.dgv_Seq.MultiSelect = false;
            this.dgv_Seq.Name = "dgv_Seq";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Seq.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv_Seq.RowHeadersVisible = false;
            this.dgv_Seq.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_Seq.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgv_Seq.Size = new System.Drawing.Size(1044, 286);
            this.dgv_Seq.TabIndex = 10;
            this.dgv_Seq.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Seq_CellClick);
            this.dgv_Seq.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Seq_CellEndEdit);
            this.dgv_Seq.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv_Seq_CurrentCellDirtyStateChanged);
            this.dgv_Seq.SelectionChanged += new System.EventHandler(this.dgv_Seq_SelectionChanged);
            // 
            // ChannelSeq
            // 
            this.ChannelSeq.HeaderText = "Channel";
            this.ChannelSeq.Name = "ChannelSeq";
            this.ChannelSeq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ChannelSeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ChannelSeq.Width = 50;
            // 
            // EnableSeq
            // 
            this.EnableSeq.HeaderText = "Enable";
            this.EnableSeq.Name = "EnableSeq";
            this.EnableSeq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EnableSeq.ToolTipText = "Channel Enable\\\\TON_MAX_FAULT_LIMIT (62h)";
            this.EnableSeq.Visible = false;
            this.EnableSeq.Width = 50;
            // 
            // OutputType
            // 
            this.OutputType.HeaderText = "Output Type";
            this.OutputType.Items.AddRange(new object[] {
            "PSEN Push-Pull Active Low",
            "PSEN Push-Pull Active High",
            "PSEN Open Drain Active Low",
            "PSEN Open Drain Active High",
            "GPO Push-Pull Force Low",
            "GPO Push-Pull Force High",
            "GPO Open Drain Force Low",
            "GPO Open Drain Force High"});
            this.OutputType.Name = "OutputType";
            this.OutputType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OutputType.ToolTipText = "MFR_PSEN_CONFIG (D2h)";
            this.OutputType.Width = 180;
            // 
            // Timeslot
            // 
            this.Timeslot.HeaderText = "Timeslot";
            this.Timeslot.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.Timeslot.Name = "Timeslot";
            this.Timeslot.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Timeslot.ToolTipText = "MFR_SEQ_TIMESLOT (D3h)";
            this.Timeslot.Width = 55;
            // 
            // Group
            // 
            this.Group.HeaderText = "Group";
            this.Group.Items.AddRange(new object[] {
            "Primary",
            "Secondary"});
            this.Group.Name = "Group";
            this.Group.ReadOnly = true;
            this.Group.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Group.ToolTipText = "MFR_SEQ_TIMESlOT (D3h) Bit 5";
            this.Group.Width = 80;
            // 
            // TONDelay
            // 
            this.TONDelay.HeaderText = "TON Delay (ms)";
            this.TONDelay.Name = "TONDelay";
            this.TONDelay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TONDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TONDelay.ToolTipText = "Delay Time to Power On";
            this.TONDelay.Width = 90;
            // 
            // TONMax
            // 
            this.TONMax.HeaderText = "TON Max (ms)";
            this.TONMax.Name = "TONMax";
            this.TONMax.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TONMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TONMax.ToolTipText = "Maximum Power Up Time";
            this.TONMax.Width = 90;
            // 
            // TOFFDelay
            // 
            this.TOFFDelay.HeaderText = "TOFF Delay (ms)";
            this.TOFFDelay.Name = "TOFFDelay";
            this.TOFFDelay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TOFFDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TOFFDelay.ToolTipText = "Delay Time to Power Down";
            // 
            // Global
            // 
            this.Global.HeaderText = "Global";
            this.Global.Name = "Global";
            this.Global.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Global.ToolTipText = "Global/Local Channel Select";
            this.Global.Width = 50;
            // 
            // Alarms
            // 
            this.Alarms.HeaderText = "ALARM0/1 Pin Config";
            this.Alarms.Items.AddRange(new object[] {
            "Alarm0 - None",
            "Alarm0 - Sequencing Fault",
            "Alarm0 - UV Fault",
            "Alarm0 - UV Fault/Warn",
            "Alarm0 - OV Fault",
            "Alarm0 - OV Fault/Warn",
            "Alarm0 - UV or OV Fault",
            "Alarm0 - UV or OV Fault/Warn",
            "Alarm1 - None",
            "Alarm1 - Sequencing Fault",
            "Alarm1 - UV Fault",
            "Alarm1 - UV Fault/Warn",
            "Alarm1 - OV Fault",
            "Alarm1 - OV Fault/Warn",
            "Alarm1 - UV or OV Fault",
            "Alarm1 - UV or OV Fault/Warn"});
            this.Alarms.Name = "Alarms";
            this.Alarms.ToolTipText = "MFR_FAULT_RESPONSE (D9h) B[11:8]";
            this.Alarms.Width = 175;
            // 
            // FaultResSeq
            // 
            this.FaultResSeq.HeaderText = "Fault Response";
            this.FaultResSeq.Items.AddRange(new object[] {
            "No Action",
            "Keep Operating",
            "Shut Down",
            "Retry"});
            this.FaultResSeq.MinimumWidth = 102;
            this.FaultResSeq.Name = "FaultResSeq";
            this.FaultResSeq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FaultResSeq.ToolTipText = "MFR_FAULT_RESPONSE (D9h) B[5:4]";
            this.FaultResSeq.Width = 102;
            // 
            // LogFaultsSeq
            // 
            this.LogFaultsSeq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LogFaultsSeq.HeaderText = "Log Faults";
            this.LogFaultsSeq.Name = "LogFaultsSeq";
            this.LogFaultsSeq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LogFaultsSeq.ToolTipText = "MFR_FAULT_RESPONSE Bit 15";
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage8.Controls.Add(this.ccGroupBox1);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
