/*
 * Holds the state and startup for the main evaluation kit window, a Windows Forms form split
 * across partial class files. Fields keep the version numbers, CRC-16 polynomial, slave address
 * data, polling settings, running minimum and maximum readings for voltage, current, temperature
 * and power, helper dialogs, and every designer control. The constructor creates the controls,
 * subscribes to two sequence graph events, builds the tables, and adds four data sets to the
 * scrolling graph. It then sets graph ranges and visibility, leaves a stopwatch at zero, and
 * selects default combo box entries while reading is true. Last, it seeds the minimum voltage and
 * temperature arrays with high starting values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        /* Software Header.  Int Major version is for large changes between versions,
         * Minor version is for small changes between versions. */
        internal const int MAJORVERSION = 1;
        /// <summary>
        /// Read with MAJORVERSION as the pair 1 and 4; being const, both are fixed when this code
        /// is built.
        /// </summary>
        internal const int MINORVERSION = 4;

        /* Polynomial used in the CRC-16 calculations */
        private const UInt16 Crc16Polynomial = 0xA001;

        /* Variable to handle slaveAddress - determined by the EV Kit Hardware */
        private byte slaveAddress;

        /* Variable to handle Number of Slave Addresses will be present in final device */
        private int slaveCount;

        /* Number of polls since the last data log reset */
        private int pollCount;

        /* Variable to handle polling option of software. */
        private bool polling;

        /* Variable to select what device connected to the GUI */
        internal int device;
        /// <summary>
        /// Not set anywhere in this code, so it starts as false.
        /// </summary>
        private bool online;

        /// <summary>
        /// Set to true in the constructor only while the combo boxes get their default selections,
        /// then set back to false before the constructor ends.
        /// </summary>
        bool reading;

        /* Variables holding the minimum and maximum values for voltage, current, temp and Power. */
        private decimal maxCurrent;
        /// <summary>
        /// Sixteen entries, one per index 0 to 15. The constructor fills every entry with 32.767
        /// rather than leaving them at the default 0.
        /// </summary>
        private decimal[] minVolt = new decimal[16];
        /// <summary>
        /// Sixteen entries, all 0 at first, since a new decimal array holds zeros.
        /// </summary>
        private decimal[] maxVolt = new decimal[16];
        /// <summary>
        /// The decimal constructor takes low, middle and high 32-bit parts, a sign and a scale.
        /// Here 0x7fff is 32767, and scale 3 moves the point three places, so the value is 32.767.
        /// A running minimum that started at 0 would stay at 0 for any positive reading.
        /// </summary>
        private decimal minCurrent = new decimal(0x7fff, 0, 0, false, 3);
        /// <summary>
        /// Five entries. The constructor sets each to 327.67 (32767 with scale 2).
        /// </summary>
        private decimal[] minTemp = new decimal[5];
        /// <summary>
        /// Five entries, all 0 until set elsewhere.
        /// </summary>
        private decimal[] maxTemp = new decimal[5];
        /// <summary>
        /// Starts at the decimal default of 0, while minPower starts high.
        /// </summary>
        private decimal maxPower;
        /// <summary>
        /// Same 32767 mantissa as the other minimums, but scale 1 gives 3276.7, a higher starting
        /// value than the current and voltage minimums.
        /// </summary>
        private decimal minPower = new decimal(0x7fff, 0, 0, false, 1);
        /// <summary>
        /// Starts at 0. As a sum it has no starting sentinel, unlike the minimums.
        /// </summary>
        private decimal sumPower;

        /* holding variable for polling time */
        private int pollingRate;

        /* Timer variable for time stamp on poll data */
        Stopwatch countMili;

        /* Updated as devices are installed */
        private ToolStripMenuItem[] tsm_SlaveAddresses = new ToolStripMenuItem[256];

        /// <summary>
        /// Twenty slave addresses, all of them even byte values.
        /// </summary>
        private byte[] KnownSlaves = new byte[] { 0x24, 0x26, 0x28, 0x2A, 0x98, 0x9A, 0x9C, 0x9E, 0xB0, 0xB2, 0xBC, 0xBE, 0xE0, 0xE2, 0xE4, 0xE6, 0xE8, 0xEA, 0xEC, 0xEE };
        /// <summary>
        /// Set to 12, while minVolt and maxVolt each hold 16 entries.
        /// </summary>
        private int numChannels = 12;
        /// <summary>
        /// Not given a value in this code, so it stays null until some other code assigns it.
        /// </summary>
        private string FilePath;

        /* Helper objects and dialogs */
        private DS3900HID.DS3900H DS3900H = new DS3900HID.DS3900H();
        /// <summary>
        /// This and the next three dialogs are field initializers. They run once when the form is
        /// constructed, before the constructor body and InitializeComponent.
        /// </summary>
        private AboutBox1 aboutBox = new AboutBox1();
        private Loading pleaseWait = new Loading();
        private SelectDevice selectDevice = new SelectDevice();
        private OfflineDevice offline = new OfflineDevice();

        #region Controls

        /// <summary>
        /// Designer container for non-visual components. Standard Windows Forms pattern: it is
        /// filled in InitializeComponent and disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsm_SelectDevice;
        private System.Windows.Forms.ToolStripMenuItem tsm_FindDeivces;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txt_Status;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Label lbl_EVKitStatus;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage7;
        /// <summary>
        /// Three grids use the custom CCDataGridView type rather than the standard DataGridView
        /// used by the other grids.
        /// </summary>
        private CustomClasses.CCDataGridView dgv_MonVolt;
        private CustomClasses.CCDataGridView dgv_MonCurrent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_MonCurrent;
        private System.Windows.Forms.Label label3;
        private CustomClasses.CCDataGridView dgv_MonTemp;
        private System.Windows.Forms.DataGridView dgv_Seq;
        private System.Windows.Forms.NumericUpDown ud_RetryTime;
        private System.Windows.Forms.ComboBox cb_PowerDown;
        private System.Windows.Forms.ComboBox cb_SeqMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private CustomClasses.CCDataGridView dgv_MarginVolt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_NominalVDD;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox txt_VFB;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PictureBox pb_DAC;
        private System.Windows.Forms.NumericUpDown ud_NominalVDD;
        private System.Windows.Forms.NumericUpDown ud_MarginRange;
        private System.Windows.Forms.NumericUpDown ud_Vout;
        private System.Windows.Forms.NumericUpDown ud_VFB;
        private System.Windows.Forms.NumericUpDown ud_R2;
        private System.Windows.Forms.NumericUpDown ud_R1;
        private System.Windows.Forms.TextBox txt_Rfs;
        private System.Windows.Forms.TextBox txt_Seed;
        private System.Windows.Forms.TextBox txt_R3;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox txt_lSeed;
        private System.Windows.Forms.TextBox txt_labelR3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rb_DAC;
        private System.Windows.Forms.RadioButton rb_PWMorDAC;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView dgv_StatVolt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btn_ClearFaults;
        private System.Windows.Forms.Button btn_ReadStatus;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbl_StatusCurrent;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView dgv_misc;
        private System.Windows.Forms.DataGridView dgv_StatusTemp;
        private System.Windows.Forms.DataGridView dgv_StatusCurrent;
        private System.Windows.Forms.Button btn_Dump;
        private System.Windows.Forms.Button btn_ForceFaultLog;
        private System.Windows.Forms.Button btn_ClearFaultLog;
        private System.Windows.Forms.Button btn_RDFaultLog;
        private System.Windows.Forms.Button btn_RestoreFlash;
        private System.Windows.Forms.Button btn_SaveFlash;
        private System.Windows.Forms.Button btn_ReadAll;
        private System.Windows.Forms.DataGridView dgv_Registers;
        private System.Windows.Forms.ComboBox cb_SelectPage;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn5;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn6;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn7;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn8;
        private System.Windows.Forms.PictureBox pb_Status;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btn_Power;
        private System.Windows.Forms.DataGridViewTextBoxColumn misc_Headers;
        private System.Windows.Forms.DataGridViewImageColumn misc_status;
        private System.Windows.Forms.ComboBox cb_Device;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_AllMargins;
        private System.Windows.Forms.ToolStripMenuItem autoPollingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem offToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ONToolStripMenuItem;
        private System.Windows.Forms.PictureBox pb_Power;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView dgv_FaultLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn CommandName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.Button btn_RdStatusVout;
        private System.Windows.Forms.PictureBox pb_PWM;
        /// <summary>
        /// Written with its full name because both System.Windows.Forms and System.Timers, each
        /// imported at the top, define a Timer class. An unqualified Timer would be ambiguous. A
        /// Windows Forms timer raises Tick on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox txt_StepSize;
        private System.Windows.Forms.TextBox txt_Range;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox txt_IFB;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox txt_LogCount;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsm_MAX34450;
        private System.Windows.Forms.ToolStripMenuItem tsm_MAX34460;
        private System.Windows.Forms.ToolStripMenuItem tsm_MAX34461;
        private System.Windows.Forms.ComboBox cb_BitDes;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btn_ClearAlarm;
        private System.Windows.Forms.Label lbl_B15;
        private System.Windows.Forms.Label lbl_B14;
        private System.Windows.Forms.Label lbl_B13;
        private System.Windows.Forms.Label lbl_B12;
        private System.Windows.Forms.Label lbl_B11;
        private System.Windows.Forms.Label lbl_B10;
        private System.Windows.Forms.Label lbl_B9;
        private System.Windows.Forms.Label lbl_B8;
        private System.Windows.Forms.Label lbl_B7;
        private System.Windows.Forms.Label lbl_B6;
        private System.Windows.Forms.Label lbl_B5;
        private System.Windows.Forms.Label lbl_B4;
        private System.Windows.Forms.Label lbl_B3;
        private System.Windows.Forms.Label lbl_B2;
        private System.Windows.Forms.Label lbl_B1;
        private System.Windows.Forms.Label lbl_B0;
        private System.Windows.Forms.Label lbl_B0Des;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lbl_B15Des;
        private System.Windows.Forms.Label lbl_B13Des;
        private System.Windows.Forms.Label lbl_B14Des;
        private System.Windows.Forms.Label lbl_B12Des;
        private System.Windows.Forms.Label lbl_B11Des;
        private System.Windows.Forms.Label lbl_B10Des;
        private System.Windows.Forms.Label lbl_B9Des;
        private System.Windows.Forms.Label lbl_B8Des;
        private System.Windows.Forms.Label lbl_B7Des;
        private System.Windows.Forms.Label lbl_B6Des;
        private System.Windows.Forms.Label lbl_B5Des;
        private System.Windows.Forms.Label lbl_B4Des;
        private System.Windows.Forms.Label lbl_B3Des;
        private System.Windows.Forms.Label lbl_B2Des;
        private System.Windows.Forms.Label lbl_B1Des;
        private System.Windows.Forms.Label lbl_50Note;
        private System.Windows.Forms.Label lbl_60Note;
        private System.Windows.Forms.GroupBox gb_watchdog;
        private System.Windows.Forms.RadioButton rb_OutMR;
        private System.Windows.Forms.RadioButton rb_OutOnly;
        private System.Windows.Forms.RadioButton rb_Dep;
        private System.Windows.Forms.RadioButton rb_Ind;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox chk_WDEnable;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cb_WDTimeout;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cb_Startup;
        private System.Windows.Forms.Button btn_RESETWD;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem TwoHmsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FiveHmsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem OneTmsToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem lockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsm_LOCKOff;
        private System.Windows.Forms.ToolStripMenuItem tsm_LOCKOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FaultByte;
        private System.Windows.Forms.DataGridViewTextBoxColumn FaultParameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn FaultHex;
        private System.Windows.Forms.DataGridViewTextBoxColumn FaultDirect;
        private System.Windows.Forms.ToolStripMenuItem savecsvFileToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentSensor;
        private System.Windows.Forms.DataGridViewTextBoxColumn SenseResistor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EnableCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn OCWarn;
        private System.Windows.Forms.DataGridViewTextBoxColumn OCFault;
        private System.Windows.Forms.DataGridViewComboBoxColumn FaultResCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn TempSensor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EnableTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn OTWarn;
        private System.Windows.Forms.DataGridViewTextBoxColumn OTFault;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusCurrent;
        private System.Windows.Forms.DataGridViewImageColumn StatusOC;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusCURPolled;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelStatus;
        private System.Windows.Forms.DataGridViewImageColumn UVStatus;
        private System.Windows.Forms.DataGridViewImageColumn OVStatus;
        private System.Windows.Forms.DataGridViewImageColumn TONStatus;
        private System.Windows.Forms.DataGridViewImageColumn PGStatus;
        private System.Windows.Forms.DataGridViewImageColumn ONStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn PolledStatus;
        private System.Windows.Forms.Button btn_SaveLog;
        private System.Windows.Forms.RadioButton rb_Dual;
        private System.Windows.Forms.RadioButton rb_Single;
        private System.Windows.Forms.Label lbl_Dual;
        private System.Windows.Forms.Button btn_SoftReset;
        private System.Windows.Forms.Button btn_ResetTime;
        private System.Windows.Forms.TextBox txt_timeCount;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown ud_PGDelay;
        private System.Windows.Forms.Label lbl_PGDelay;
        private System.Windows.Forms.Button btn_LOCK;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.DataGridView dgv_IDCommands;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusTemp;
        private System.Windows.Forms.DataGridViewImageColumn StatusOT;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusTempPolled;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dgv_MarginHeader;
        private System.Windows.Forms.Button btn_ReadId;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown ud_SetFreq;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btn_ReadFreq;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chk_EnableOW;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cb_LogDepth;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewComboBoxColumn HeaderMargin;
        private System.Windows.Forms.DataGridViewComboBoxColumn HeaderSlope;
        private System.Windows.Forms.DataGridViewCheckBoxColumn HeaderOpen;
        private System.Windows.Forms.DataGridViewTextBoxColumn DACHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderMarginLow;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderMarginHigh;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderPolled;
        private System.Windows.Forms.TabPage tabPage8;
        /// <summary>
        /// Sequence graph control. The constructor subscribes to its GraphRequestedFullPopulate and
        /// NotifyOfChange events.
        /// </summary>
        private CustomClasses.CCGraph.CCSequenceMainFrame ccSequenceMainFrame1;
        private System.Windows.Forms.RadioButton rb_PowerDown;
        private System.Windows.Forms.RadioButton rb_PowerUp;
        private System.Windows.Forms.TabPage tabPage9;
        private CustomClasses.CCGroupBox ccGroupBox2;
        private CustomClasses.CCGroupBox ccgb_Graph;
        private CustomClasses.CCGroupBox ccGroupBox3;
        private System.Windows.Forms.DataGridView dgv_DataGraphVolt;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cb_SelectData;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DataGridView dgv_DataGraphTemp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn TempDisplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridView dgv_DataGraphCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridView dgv_DataGraphPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.TextBox txt_PollCount;
        private System.Windows.Forms.CheckBox ck_DataLogOff;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.Button btn_DataLogRead;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelMargin;
        private System.Windows.Forms.DataGridViewComboBoxColumn Margining;
        private System.Windows.Forms.DataGridViewComboBoxColumn Slope;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OpenLoop;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seed;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarginLow;
        private System.Windows.Forms.DataGridViewTextBoxColumn MLPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarginHigh;
        private System.Windows.Forms.DataGridViewTextBoxColumn MHPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Polled;
        private System.Windows.Forms.Button btn_SaveData;
        /// <summary>
        /// Scrolling graph that the constructor fills with data sets, ranges, axis labels and
        /// series visibility.
        /// </summary>
        private CustomClasses.CCGraph.CCScrollingGraph ccScrollingGraph1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn GraphShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.Label label14;
        private CustomClasses.CCGroupBox ccGroupBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDHex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelSeq;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EnableSeq;
        private System.Windows.Forms.DataGridViewComboBoxColumn OutputType;
        private System.Windows.Forms.DataGridViewComboBoxColumn Timeslot;
        private System.Windows.Forms.DataGridViewComboBoxColumn Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn TONDelay;
        private System.Windows.Forms.DataGridViewTextBoxColumn TONMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn TOFFDelay;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Global;
        private System.Windows.Forms.DataGridViewComboBoxColumn Alarms;
        private System.Windows.Forms.DataGridViewComboBoxColumn FaultResSeq;
        private System.Windows.Forms.DataGridViewCheckBoxColumn LogFaultsSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn HeaderEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderNominal;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderResistive;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderUVFault;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderUVWarn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderOVWarn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderOVFault;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderPGOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderPGOff;
        private System.Windows.Forms.DataGridViewCheckBoxColumn HeaderOTFault;
        private System.Windows.Forms.DataGridViewComboBoxColumn HeaderFaultResponse;
        private System.Windows.Forms.DataGridViewCheckBoxColumn HeaderLogFault;
        private System.Windows.Forms.DataGridViewTextBoxColumn Channel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Enable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nominal;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResistiveRatio;
        private System.Windows.Forms.DataGridViewTextBoxColumn UVFault;
        private System.Windows.Forms.DataGridViewTextBoxColumn UVFPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn UVWarn;
        private System.Windows.Forms.DataGridViewTextBoxColumn UVWPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn OVWarn;
        private System.Windows.Forms.DataGridViewTextBoxColumn OVWPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn OVFault;
        private System.Windows.Forms.DataGridViewTextBoxColumn OVFPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn PGOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PGOnPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn PGOff;
        private System.Windows.Forms.DataGridViewTextBoxColumn PGOffPer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OTFaultRes;
        private System.Windows.Forms.DataGridViewComboBoxColumn FaultRes;
        private System.Windows.Forms.DataGridViewCheckBoxColumn LOGFaultsMon;
        private System.Windows.Forms.TextBox txt_MFR_DATE;
        private System.Windows.Forms.TextBox txt_CRC;
        private System.Windows.Forms.Button btn_WriteCRC;
        private System.Windows.Forms.Button btn_ReadCRC;
        private System.Windows.Forms.Button btn_CalCRC;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton rb_ControlHigh;
        private System.Windows.Forms.RadioButton rb_ControlLow;
        private System.Windows.Forms.CheckBox chk_ControlEnable;
        private System.Windows.Forms.CheckBox chk_OperationEnable;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ToolStripMenuItem loadXMLOnlyToolStripMenuItem;
        private System.Windows.Forms.Label lbl_POR;
        private System.Windows.Forms.Button btn_ReadPOR;

        #endregion

        #region INITIALIZATION: Constructor, Startup, and IDLE Mode Setup

        /// <summary>
        /// Constructor for the Evaluation Kit
        /// </summary>
        public MAX34450EVKit()
        {
            // The control fields above have no initializers, so they are null until this
            // designer-generated method assigns them. It must therefore run before any line below
            // that touches ccSequenceMainFrame1, ccScrollingGraph1 or the combo boxes, or those
            // lines would throw NullReferenceException.
            InitializeComponent();
            // Subscribes the form's handler to the graph's request for a full populate. The
            // handler is an instance method, so it runs against this form's state.
            ccSequenceMainFrame1.GraphRequestedFullPopulate +=new CustomClasses.CCGraph.CCSequenceMainFrame.RequestFullPopulateEventHandler(ccSequenceMainFrame1_GraphRequestedFullPopulate);
            // The event type comes from _CCGraphSequenceTimeBased, though it is reached through
            // ccSequenceMainFrame1. The handler is called after a channel change on the graph.
            ccSequenceMainFrame1.NotifyOfChange += new CustomClasses.CCGraph._CCGraphSequenceTimeBased.AfterChannelChangeEventHandler(ccSequenceMainFrame1_NotifyOfChange);

            // Runs after the controls exist and before any graph data is added.
            buildTables();

            // The four Add calls run in a fixed order: voltage, temperature, current, then power.
            // Data set index 0 then gets the "V Range" presets, and index 1 gets axis labels from
            // 120 down to -40. The indices used below therefore depend on this order.
            AddVoltageData();
            AddTempData();
            AddCurrentData();
            AddPowerData();

            // Shows data set 0 first.
            ccScrollingGraph1.SetVisibleDataSet(0);

            // Five range names for the voltage presets.
            string[] name1 = new string[] { "30V", "10V", "5V", "2V", "1V" };
            // Ten numbers, two for each name in name1 and in the same order. "30V" lines up with 0
            // and 30, "10V" with 0 and 10, and so on down to "1V" with 0 and 1. Adding a name
            // means adding its pair here too.
            double[] values1 = new double[] { 0, 30, 0, 10, 0, 5, 0, 2, 0, 1 };

            // Gives data set 0 the preset ranges labelled "V Range", built from name1 and values1.
            ccScrollingGraph1.SetPredefinedRange(0, "V Range", name1, values1, 2);


            // Nine Y-axis labels from 120 down to -40 in steps of 20, listed top to bottom.
            double [] labels1 = new double[] { 120, 100, 80, 60, 40, 20, 0, -20, -40 };

            // Applies those labels to data set 1 for its zoomed-out view.
            ccScrollingGraph1.SetZoomOutAxisYLabels(1, labels1);
            // Zooms data set 1 out fully on the Y axis, right after its zoomed-out labels are set.
            ccScrollingGraph1.ZoomAllY(1);
            // Hides series 2, 3 and 4 of data set 1, so only series 0 and 1 stay visible as far as
            // this code sets. This needs data set 1 to have at least five series, or the indexing
            // fails.
            ccScrollingGraph1.DataSets[1].Series[2].Visible = false;
            ccScrollingGraph1.DataSets[1].Series[3].Visible = false;
            ccScrollingGraph1.DataSets[1].Series[4].Visible = false;

            // StartNew followed at once by Stop and Reset leaves the stopwatch stopped with zero
            // elapsed time. Timing begins only when other code calls Start on countMili.
            countMili = Stopwatch.StartNew();

            countMili.Stop();
            countMili.Reset();
            // Turned on before the block of default selections below and turned off right after
            // it.
            reading = true;

            // Setting SelectedIndex raises SelectedIndexChanged whenever the index actually
            // changes, so these assignments can run handlers while reading is true. Each
            // assignment also needs the list to hold more items than the index, or ComboBox throws
            // ArgumentOutOfRangeException.
            cb_SelectData.SelectedIndex = 0;
            cb_BitDes.SelectedIndex = 0;
            cb_Startup.SelectedIndex = 0;
            cb_WDTimeout.SelectedIndex = 0;
            cb_PowerDown.SelectedIndex = 0;
            cb_SeqMode.SelectedIndex = 0;
            cb_AllMargins.SelectedIndex = 0;
            cb_SelectPage.SelectedIndex = 0;
            // Starts the status text box empty.
            txt_Status.Text = "";
            // The Select Device menu item starts disabled. This constructor does not re-enable it.
            tsm_SelectDevice.Enabled = false;
            cb_LogDepth.SelectedIndex = 0;
            // Selects the second entry, index 1, not the first as the other combo boxes do. This
            // needs cb_Device to have at least two items.
            cb_Device.SelectedIndex = 1;
            // Cleared before the minimum arrays are seeded and before the constructor returns.
            reading = false;

            // Runs over all 16 entries of minVolt. Each gets 32.767, the same starting value as
            // minCurrent.
            for (int i = 0; i < 16; i++)
                minVolt[i] = new decimal(0x7fff, 0, 0, false, 3);
            // Runs over all 5 entries of minTemp. Each gets 327.67: the same 32767 mantissa, but
            // with scale 2 instead of 3.
            for (int i = 0; i < 5; i++)
                minTemp[i] = new decimal(0x7fff, 0, 0, false, 2);
        }

        #endregion
    }
}
