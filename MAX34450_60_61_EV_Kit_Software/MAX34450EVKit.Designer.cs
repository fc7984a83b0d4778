namespace MAX34450_60_61_EV_Kit_Software
{
    partial class MAX34450EVKit
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
             tabPage8.Padding = new System.Windows.Forms.Padding(3);
            tabPage8.Size = new System.Drawing.Size(1056, 572);
            tabPage8.TabIndex = 7;
            tabPage8.Text = "Sequencing Graph";
              // 
            // ccGroupBox1
            // 
            this.ccGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccGroupBox1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ccGroupBox1.BackgroundColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(235)))), ((int)(((byte)(246)))));
            this.ccGroupBox1.BackgroundGradientMode = CustomClasses.CCGroupBox.eGroupBoxGradientMode.Vertical_Reverse_Light;
            this.ccGroupBox1.BorderColor = System.Drawing.Color.Black;
            this.ccGroupBox1.BorderWidth = 1;
            this.ccGroupBox1.CaptionAlignment = System.Drawing.StringAlignment.Near;
            this.ccGroupBox1.CaptionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.ccGroupBox1.CaptionHeight = 18;
            this.ccGroupBox1.CaptionStyle = CustomClasses.CCGroupBox.eCaptionStyle.Blue;
            this.ccGroupBox1.CaptionVisible = true;
            this.ccGroupBox1.Controls.Add(this.rb_PowerDown);
            this.ccGroupBox1.Controls.Add(this.rb_PowerUp);
            this.ccGroupBox1.Controls.Add(this.ccSequenceMainFrame1);
            this.ccGroupBox1.CornerRadius = 7;
            this.ccGroupBox1.DropShadowThickness = 3;
            this.ccGroupBox1.DropShadowVisible = false;
            this.ccGroupBox1.Location = new System.Drawing.Point(4, 38);
            this.ccGroupBox1.Name = "ccGroupBox1";
            this.ccGroupBox1.Size = new System.Drawing.Size(1047, 503);
            this.ccGroupBox1.TabIndex = 3;
            this.ccGroupBox1.TabStop = false;
            this.ccGroupBox1.Text = "Sequecning Graph";
            // 
            // rb_PowerDown
            // 
            this.rb_PowerDown.AutoSize = true;
            this.rb_PowerDown.BackColor = System.Drawing.Color.Transparent;
            this.rb_PowerDown.Location = new System.Drawing.Point(439, 32);
            this.rb_PowerDown.Name = "rb_PowerDown";
            this.rb_PowerDown.Size = new System.Drawing.Size(86, 17);
            this.rb_PowerDown.TabIndex = 2;
            this.rb_PowerDown.Text = "Power Down";
            this.rb_PowerDown.UseVisualStyleBackColor = false;
            // 
            // rb_PowerUp
            // 
            this.rb_PowerUp.AutoSize = true;
            this.rb_PowerUp.BackColor = System.Drawing.Color.Transparent;
            this.rb_PowerUp.Checked = true;
            this.rb_PowerUp.Location = new System.Drawing.Point(361, 32);
            this.rb_PowerUp.Name = "rb_PowerUp";
            this.rb_PowerUp.Size = new System.Drawing.Size(72, 17);
            this.rb_PowerUp.TabIndex = 1;
            this.rb_PowerUp.TabStop = true;
            this.rb_PowerUp.Text = "Power Up";
            this.rb_PowerUp.UseVisualStyleBackColor = false;
            this.rb_PowerUp.CheckedChanged += new System.EventHandler(this.rb_PowerUp_CheckedChanged);
            // 
            // ccSequenceMainFrame1
            // 
            this.ccSequenceMainFrame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccSequenceMainFrame1.HasGroupColumn = true;
            this.ccSequenceMainFrame1.Location = new System.Drawing.Point(6, 23);
            this.ccSequenceMainFrame1.Name = "ccSequenceMainFrame1";
            this.ccSequenceMainFrame1.NumberOfChannels = 12;
            this.ccSequenceMainFrame1.Size = new System.Drawing.Size(1035, 464);
            this.ccSequenceMainFrame1.TabIndex = 0;
            this.ccSequenceMainFrame1.TabStop = false;
              // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.dgv_MonVolt);
            this.tabPage1.Controls.Add(this.ud_PGDelay);
            this.tabPage1.Controls.Add(this.lbl_PGDelay);
            this.tabPage1.Controls.Add(this.gb_watchdog);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.dgv_MonTemp);
            this.tabPage1.Controls.Add(this.lbl_MonCurrent);
            this.tabPage1.Controls.Add(this.dgv_MonCurrent);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1056, 572);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Monitoring";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.PowderBlue;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn11,
            this.HeaderEnable,
            this.HeaderNominal,
            this.HeaderResistive,
            this.HeaderUVFault,
            this.HeaderUVWarn,
            this.HeaderOVWarn,
            this.HeaderOVFault,
            this.HeaderPGOn,
            this.HeaderPGOff,
            this.HeaderOTFault,
            this.HeaderFaultResponse,
            this.HeaderLogFault});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Location = new System.Drawing.Point(5, 32);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1047, 21);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.TabStop = false;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn11.HeaderText = "Channel";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn11.Width = 55;
            // 
            // HeaderEnable
            // 
            this.HeaderEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HeaderEnable.FalseValue = "";
            this.HeaderEnable.HeaderText = "Sequencer";
            this.HeaderEnable.Name = "HeaderEnable";
            this.HeaderEnable.ReadOnly = true;
            this.HeaderEnable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderEnable.ToolTipText = "Enable/Disable Channels on Sequencing Tab";
            this.HeaderEnable.TrueValue = "";
            this.HeaderEnable.Width = 58;
            // 
            // HeaderNominal
            // 
            this.HeaderNominal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HeaderNominal.HeaderText = "Nominal (V)";
            this.HeaderNominal.Name = "HeaderNominal";
            this.HeaderNominal.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderNominal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeaderNominal.ToolTipText = "Nominal Voltage Level";
            this.HeaderNominal.Width = 70;
            // 
            // HeaderResistive
            // 
            this.HeaderResistive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HeaderResistive.HeaderText = "Resistive Ratio";
            this.HeaderResistive.Name = "HeaderResistive";
            this.HeaderResistive.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderResistive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeaderResistive.ToolTipText = "External Divider Ratio";
            this.HeaderResistive.Width = 105;
            // 
            // HeaderUVFault
            // 
            this.HeaderUVFault.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HeaderUVFault.HeaderText = "UV Fault (V)";
            this.HeaderUVFault.Name = "HeaderUVFault";
            this.HeaderUVFault.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderUVFault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeaderUVFault.ToolTipText = "Under-Voltage Fault Level";
            this.HeaderUVFault.Width = 90;
            // 
            // HeaderUVWarn
            // 
            this.HeaderUVWarn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HeaderUVWarn.HeaderText = "UV Warn (V)";
            this.HeaderUVWarn.Name = "HeaderUVWarn";
            this.HeaderUVWarn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderUVWarn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeaderUVWarn.ToolTipText = "Under-Voltage Warn Level";
            this.HeaderUVWarn.Width = 90;
            // 
            // HeaderOVWarn
            // 
            this.HeaderOVWarn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HeaderOVWarn.HeaderText = "OV Warn (V)";
            this.HeaderOVWarn.Name = "HeaderOVWarn";
            this.HeaderOVWarn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderOVWarn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeaderOVWarn.ToolTipText = "Over-Voltage Warn Level";
            this.HeaderOVWarn.Width = 90;
            // 
            // HeaderOVFault
            // 
            this.HeaderOVFault.HeaderText = "OV Fault (V)";
            this.HeaderOVFault.Name = "HeaderOVFault";
            this.HeaderOVFault.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderOVFault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeaderOVFault.ToolTipText = "Over-Voltage Fault Level";
            this.HeaderOVFault.Width = 90;
            // 
            // HeaderPGOn
            // 
            this.HeaderPGOn.HeaderText = "PG On (V)";
            this.HeaderPGOn.Name = "HeaderPGOn";
            this.HeaderPGOn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderPGOn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeaderPGOn.ToolTipText = "Power Good On Level";
            this.HeaderPGOn.Width = 90;
            // 
            // HeaderPGOff
            // 
            this.HeaderPGOff.HeaderText = "PG Off (V)";
            this.HeaderPGOff.Name = "HeaderPGOff";
            this.HeaderPGOff.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderPGOff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeaderPGOff.ToolTipText = "Power Good Off Level";
            this.HeaderPGOff.Width = 90;
            // 
            // HeaderOTFault
            // 
            this.HeaderOTFault.HeaderText = "OT Fault";
            this.HeaderOTFault.Name = "HeaderOTFault";
            this.HeaderOTFault.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderOTFault.ToolTipText = "Over Temperature Fault Enable";
            this.HeaderOTFault.Width = 55;
            // 
            // HeaderFaultResponse
            // 
            this.HeaderFaultResponse.HeaderText = "Fault Response";
            this.HeaderFaultResponse.Items.AddRange(new object[] {
            "No Action",
            "Keep Operating",
            "Shut Down",
            "Retry"});
            this.HeaderFaultResponse.Name = "HeaderFaultResponse";
            this.HeaderFaultResponse.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderFaultResponse.ToolTipText = "MFR_FAULT_RESPONSE (D9h), UV B[3:2], OV B[1:0]";
            this.HeaderFaultResponse.Width = 102;
            // 
            // HeaderLogFault
            // 
            this.HeaderLogFault.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HeaderLogFault.HeaderText = "Log Fault";
            this.HeaderLogFault.Name = "HeaderLogFault";
            this.HeaderLogFault.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dgv_MonVolt
            // 
            this.dgv_MonVolt.AllowUserToAddRows = false;
            this.dgv_MonVolt.AllowUserToDeleteRows = false;
            this.dgv_MonVolt.AllowUserToResizeColumns = false;
            this.dgv_MonVolt.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.PowderBlue;
            this.dgv_MonVolt.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_MonVolt.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_MonVolt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv_MonVolt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_MonVolt.ColumnHeadersVisible = false;
            this.dgv_MonVolt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Channel,
            this.Enable,
            this.Nominal,
            this.ResistiveRatio,
            this.UVFault,
            this.UVFPer,
            this.UVWarn,
            this.UVWPer,
            this.OVWarn,
            this.OVWPer,
            this.OVFault,
            this.OVFPer,
            this.PGOn,
            this.PGOnPer,
            this.PGOff,
            this.PGOffPer,
            this.OTFaultRes,
            this.FaultRes,
            this.LOGFaultsMon});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_MonVolt.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgv_MonVolt.Location = new System.Drawing.Point(5, 52);
            this.dgv_MonVolt.MultiSelect = false;
            this.dgv_MonVolt.Name = "dgv_MonVolt";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_MonVolt.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv_MonVolt.RowHeadersVisible = false;
            this.dgv_MonVolt.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_MonVolt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv_MonVolt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_MonVolt.Size = new System.Drawing.Size(1047, 273);
            this.dgv_MonVolt.TabIndex = 3;
            this.dgv_MonVolt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_MonVolt_CellClick);
            this.dgv_MonVolt.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_MonVolt_CellEndEdit);
            this.dgv_MonVolt.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv_MonVolt_CurrentCellDirtyStateChanged);
            this.dgv_MonVolt.SelectionChanged += new System.EventHandler(this.dgv_MonVolt_SelectionChanged);
            // 
            // Channel
            // 
            this.Channel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Channel.HeaderText = "Channel";
            this.Channel.Name = "Channel";
            this.Channel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Channel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Channel.Width = 55;
            // 
            // Enable
            // 
            this.Enable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Enable.HeaderText = "Enable";
            this.Enable.Name = "Enable";
            this.Enable.ReadOnly = true;
            this.Enable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Enable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Enable.ToolTipText = "Enable/Disable Channels on Sequencing Tab";
            this.Enable.Width = 58;
            // 
            // Nominal
            // 
            this.Nominal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Nominal.HeaderText = "Nominal (V)";
            this.Nominal.Name = "Nominal";
            this.Nominal.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Nominal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nominal.ToolTipText = "Nominal Voltage Level";
            this.Nominal.Width = 70;
            // 
            // ResistiveRatio
            // 
            this.ResistiveRatio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ResistiveRatio.HeaderText = "Resistive Ratio";
            this.ResistiveRatio.Name = "ResistiveRatio";
            this.ResistiveRatio.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ResistiveRatio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ResistiveRatio.ToolTipText = "External Divider Ratio";
            this.ResistiveRatio.Width = 105;
            // 
            // UVFault
            // 
            this.UVFault.HeaderText = "UV Fault (V)";
            this.UVFault.Name = "UVFault";
            this.UVFault.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UVFault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UVFault.ToolTipText = "Under-Voltage Fault Level";
            this.UVFault.Width = 50;
            // 
            // UVFPer
            // 
            this.UVFPer.HeaderText = "UVF %";
            this.UVFPer.Name = "UVFPer";
            this.UVFPer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UVFPer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UVFPer.Width = 40;
            // 
            // UVWarn
            // 
            this.UVWarn.HeaderText = "UV Warn (V)";
            this.UVWarn.Name = "UVWarn";
            this.UVWarn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UVWarn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UVWarn.ToolTipText = "Under-Voltage Warn Level";
            this.UVWarn.Width = 50;
            // 
            // UVWPer
            // 
            this.UVWPer.HeaderText = "UVW %";
            this.UVWPer.Name = "UVWPer";
            this.UVWPer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UVWPer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UVWPer.Width = 40;
            // 
            // OVWarn
            // 
            this.OVWarn.HeaderText = "OV Warn (V)";
            this.OVWarn.Name = "OVWarn";
            this.OVWarn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OVWarn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OVWarn.ToolTipText = "Over-Voltage Warn Level";
            this.OVWarn.Width = 50;
            // 
            // OVWPer
            // 
            this.OVWPer.HeaderText = "OVW %";
            this.OVWPer.Name = "OVWPer";
            this.OVWPer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OVWPer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OVWPer.Width = 40;
            // 
            // OVFault
            // 
            this.OVFault.HeaderText = "OV Fault (V)";
            this.OVFault.Name = "OVFault";
            this.OVFault.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OVFault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OVFault.ToolTipText = "Over-Voltage Fault Level";
            this.OVFault.Width = 50;
            // 
            // OVFPer
            // 
            this.OVFPer.HeaderText = "OVF %";
            this.OVFPer.Name = "OVFPer";
            this.OVFPer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OVFPer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OVFPer.Width = 40;
            // 
            // PGOn
            // 
            this.PGOn.HeaderText = "PG On (V)";
            this.PGOn.Name = "PGOn";
            this.PGOn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PGOn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PGOn.ToolTipText = "Power Good On Level";
            this.PGOn.Width = 50;
            // 
            // PGOnPer
            // 
            this.PGOnPer.HeaderText = "PGOn %";
            this.PGOnPer.Name = "PGOnPer";
            this.PGOnPer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PGOnPer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PGOnPer.Width = 40;
            // 
            // PGOff
            // 
            this.PGOff.HeaderText = "PG Off (V)";
            this.PGOff.Name = "PGOff";
            this.PGOff.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PGOff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PGOff.ToolTipText = "Power Good Off Level";
            this.PGOff.Width = 50;
            // 
            // PGOffPer
            // 
            this.PGOffPer.HeaderText = "PGOff %";
            this.PGOffPer.Name = "PGOffPer";
            this.PGOffPer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PGOffPer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PGOffPer.Width = 40;
            // 
            // OTFaultRes
            // 
            this.OTFaultRes.HeaderText = "OT Fault";
            this.OTFaultRes.Name = "OTFaultRes";
            this.OTFaultRes.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OTFaultRes.ToolTipText = "MFR_FAULT_RESPONSE (D9h) B[7:6]";
            this.OTFaultRes.Width = 55;
            // 
            // FaultRes
            // 
            this.FaultRes.HeaderText = "Fault Response";
            this.FaultRes.Items.AddRange(new object[] {
            "No Action",
            "Keep Operating",
            "Shut Down",
            "Retry"});
            this.FaultRes.Name = "FaultRes";
            this.FaultRes.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FaultRes.ToolTipText = "MFR_FAULT_RESPONSE (D9h), UV B[3:2], OV B[1:0]";
            this.FaultRes.Width = 102;
            // 
            // LOGFaultsMon
            // 
            this.LOGFaultsMon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LOGFaultsMon.HeaderText = "Log Faults";
            this.LOGFaultsMon.Name = "LOGFaultsMon";
            this.LOGFaultsMon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LOGFaultsMon.ToolTipText = "MFR_FAULT_RESPONSE Bit 15";
            // 
            // ud_PGDelay
            // 
            this.ud_PGDelay.DecimalPlaces = 1;
            this.ud_PGDelay.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.ud_PGDelay.Location = new System.Drawing.Point(411, 453);
            this.ud_PGDelay.Maximum = new decimal(new int[] {
            6553,
            0,
            0,
            0});
            this.ud_PGDelay.Name = "ud_PGDelay";
            this.ud_PGDelay.Size = new System.Drawing.Size(87, 20);
            this.ud_PGDelay.TabIndex = 9;
            this.ud_PGDelay.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.ud_PGDelay.ValueChanged += new System.EventHandler(this.ud_PGDelay_ValueChanged);
            // 
            // lbl_PGDelay
            // 
            this.lbl_PGDelay.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_PGDelay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_PGDelay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_PGDelay.Location = new System.Drawing.Point(411, 434);
            this.lbl_PGDelay.Name = "lbl_PGDelay";
            this.lbl_PGDelay.Size = new System.Drawing.Size(87, 16);
            this.lbl_PGDelay.TabIndex = 8;
            this.lbl_PGDelay.Text = "PG Delay (ms)";
            this.lbl_PGDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gb_watchdog
            // 
            this.gb_watchdog.Controls.Add(this.panel1);
            this.gb_watchdog.Controls.Add(this.btn_RESETWD);
            this.gb_watchdog.Controls.Add(this.rb_OutMR);
            this.gb_watchdog.Controls.Add(this.rb_OutOnly);
            this.gb_watchdog.Controls.Add(this.label27);
            this.gb_watchdog.Controls.Add(this.chk_WDEnable);
            this.gb_watchdog.Controls.Add(this.cb_WDTimeout);
            this.gb_watchdog.Controls.Add(this.label25);
            this.gb_watchdog.Controls.Add(this.label24);
            this.gb_watchdog.Controls.Add(this.cb_Startup);
            this.gb_watchdog.Location = new System.Drawing.Point(588, 433);
            this.gb_watchdog.Name = "gb_watchdog";
            this.gb_watchdog.Size = new System.Drawing.Size(409, 133);
            this.gb_watchdog.TabIndex = 10;
            this.gb_watchdog.TabStop = false;
            this.gb_watchdog.Text = "Watchdog Configuration";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rb_Dep);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.rb_Ind);
            this.panel1.Location = new System.Drawing.Point(313, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(87, 57);
            this.panel1.TabIndex = 10;
            // 
            // rb_Dep
            // 
            this.rb_Dep.AutoSize = true;
            this.rb_Dep.Location = new System.Drawing.Point(3, 38);
            this.rb_Dep.Name = "rb_Dep";
            this.rb_Dep.Size = new System.Drawing.Size(78, 17);
            this.rb_Dep.TabIndex = 2;
            this.rb_Dep.Text = "Dependent";
            this.rb_Dep.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.LightGray;
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label26.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label26.Location = new System.Drawing.Point(1, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(85, 16);
            this.label26.TabIndex = 0;
            this.label26.Text = "Mode";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rb_Ind
            // 
            this.rb_Ind.AutoSize = true;
            this.rb_Ind.Checked = true;
            this.rb_Ind.Location = new System.Drawing.Point(3, 19);
            this.rb_Ind.Name = "rb_Ind";
            this.rb_Ind.Size = new System.Drawing.Size(85, 17);
            this.rb_Ind.TabIndex = 1;
            this.rb_Ind.TabStop = true;
            this.rb_Ind.Text = "Independent";
            this.rb_Ind.UseVisualStyleBackColor = true;
            this.rb_Ind.CheckedChanged += new System.EventHandler(this.rb_Ind_CheckedChanged);
            // 
            // btn_RESETWD
            // 
            this.btn_RESETWD.Location = new System.Drawing.Point(204, 19);
            this.btn_RESETWD.Name = "btn_RESETWD";
            this.btn_RESETWD.Size = new System.Drawing.Size(144, 28);
            this.btn_RESETWD.TabIndex = 1;
            this.btn_RESETWD.Text = "Reset Watchdog";
            this.btn_RESETWD.UseVisualStyleBackColor = true;
            this.btn_RESETWD.Click += new System.EventHandler(this.btn_RESETWD_Click);
            // 
            // rb_OutMR
            // 
            this.rb_OutMR.AutoSize = true;
            this.rb_OutMR.Location = new System.Drawing.Point(159, 108);
            this.rb_OutMR.Name = "rb_OutMR";
            this.rb_OutMR.Size = new System.Drawing.Size(147, 17);
            this.rb_OutMR.TabIndex = 8;
            this.rb_OutMR.Text = "Output and Manual Reset";
            this.rb_OutMR.UseVisualStyleBackColor = true;
            // 
            // rb_OutOnly
            // 
            this.rb_OutOnly.AutoSize = true;
            this.rb_OutOnly.Checked = true;
            this.rb_OutOnly.Location = new System.Drawing.Point(159, 89);
            this.rb_OutOnly.Name = "rb_OutOnly";
            this.rb_OutOnly.Size = new System.Drawing.Size(81, 17);
            this.rb_OutOnly.TabIndex = 7;
            this.rb_OutOnly.TabStop = true;
            this.rb_OutOnly.Text = "Output Only";
            this.rb_OutOnly.UseVisualStyleBackColor = true;
            this.rb_OutOnly.CheckedChanged += new System.EventHandler(this.rb_OutOnly_CheckedChanged);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.LightGray;
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label27.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label27.Location = new System.Drawing.Point(159, 70);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(147, 16);
            this.label27.TabIndex = 6;
            this.label27.Text = "WDO";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chk_WDEnable
            // 
            this.chk_WDEnable.AutoSize = true;
            this.chk_WDEnable.Location = new System.Drawing.Point(26, 25);
            this.chk_WDEnable.Name = "chk_WDEnable";
            this.chk_WDEnable.Size = new System.Drawing.Size(112, 17);
            this.chk_WDEnable.TabIndex = 0;
            this.chk_WDEnable.Text = "Watchdog Enable";
            this.chk_WDEnable.UseVisualStyleBackColor = true;
            this.chk_WDEnable.CheckedChanged += new System.EventHandler(this.chk_WDEnable_CheckedChanged);
            // 
            // cb_WDTimeout
            // 
            this.cb_WDTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_WDTimeout.FormattingEnabled = true;
            this.cb_WDTimeout.Items.AddRange(new object[] {
            "5ms",
            "10ms",
            "20ms",
            "40ms",
            "80ms",
            "160ms",
            "320ms",
            "640ms",
            "1s",
            "2s",
            "4s",
            "8s",
            "16s",
            "32s",
            "34s",
            "128s"});
            this.cb_WDTimeout.Location = new System.Drawing.Point(83, 89);
            this.cb_WDTimeout.Name = "cb_WDTimeout";
            this.cb_WDTimeout.Size = new System.Drawing.Size(69, 21);
            this.cb_WDTimeout.TabIndex = 5;
            this.cb_WDTimeout.SelectedIndexChanged += new System.EventHandler(this.cb_WDTimeout_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.LightGray;
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label25.Location = new System.Drawing.Point(83, 70);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(69, 16);
            this.label25.TabIndex = 4;
            this.label25.Text = "Timeout";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.LightGray;
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label24.Location = new System.Drawing.Point(7, 70);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(69, 16);
            this.label24.TabIndex = 2;
            this.label24.Text = "Startup";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_Startup
            // 
            this.cb_Startup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Startup.FormattingEnabled = true;
            this.cb_Startup.Items.AddRange(new object[] {
            "1s",
            "2s",
            "4s",
            "8s",
            "16s",
            "32s",
            "34s",
            "128s"});
            this.cb_Startup.Location = new System.Drawing.Point(7, 89);
            this.cb_Startup.Name = "cb_Startup";
            this.cb_Startup.Size = new System.Drawing.Size(69, 21);
            this.cb_Startup.TabIndex = 3;
            this.cb_Startup.SelectedIndexChanged += new System.EventHandler(this.cb_Startup_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 407);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(153, 24);
            this.label3.TabIndex = 6;
            this.label3.Text = "TEMPERATURE";
            // 
            // dgv_MonTemp
            // 
            this.dgv_MonTemp.AllowUserToAddRows = false;
            this.dgv_MonTemp.AllowUserToDeleteRows = false;
            this.dgv_MonTemp.AllowUserToResizeColumns = false;
            this.dgv_MonTemp.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.PowderBlue;
            this.dgv_MonTemp.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_MonTemp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv_MonTemp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_MonTemp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TempSensor,
            this.EnableTemp,
            this.OTWarn,
            this.OTFault});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_MonTemp.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgv_MonTemp.Location = new System.Drawing.Point(5, 434);
            this.dgv_MonTemp.MultiSelect = false;
            this.dgv_MonTemp.Name = "dgv_MonTemp";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_MonTemp.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgv_MonTemp.RowHeadersVisible = false;
            this.dgv_MonTemp.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_MonTemp.Size = new System.Drawing.Size(366, 133);
            this.dgv_MonTemp.TabIndex = 7;
            this.dgv_MonTemp.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_MonTemp_CellEndEdit);
            this.dgv_MonTemp.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv_MonTemp_CurrentCellDirtyStateChanged);
            this.dgv_MonTemp.SelectionChanged += new System.EventHandler(this.dgv_MonTemp_SelectionChanged);
            // 
            // TempSensor
            // 
            this.TempSensor.HeaderText = "Temperature Sensor";
            this.TempSensor.Name = "TempSensor";
            this.TempSensor.ReadOnly = true;
            this.TempSensor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TempSensor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TempSensor.Width = 130;
            // 
            // EnableTemp
            // 
            this.EnableTemp.HeaderText = "Enable";
            this.EnableTemp.Name = "EnableTemp";
            this.EnableTemp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EnableTemp.ToolTipText = "Temperature Sensor Enable";
            this.EnableTemp.Width = 60;
            // 
            // OTWarn
            // 
            this.OTWarn.HeaderText = "OT Warn (°C)";
            this.OTWarn.Name = "OTWarn";
            this.OTWarn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OTWarn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OTWarn.ToolTipText = "Over-Temperature Warn Level";
            this.OTWarn.Width = 80;
            // 
            // OTFault
            // 
            this.OTFault.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OTFault.HeaderText = "OT Fault (°C)";
            this.OTFault.Name = "OTFault";
            this.OTFault.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OTFault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OTFault.ToolTipText = "Over-Temperature Fault Level";
            // 
            // lbl_MonCurrent
            // 
            this.lbl_MonCurrent.AutoSize = true;
            this.lbl_MonCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MonCurrent.Location = new System.Drawing.Point(6, 328);
            this.lbl_MonCurrent.Name = "lbl_MonCurrent";
            this.lbl_MonCurrent.Size = new System.Drawing.Size(101, 24);
            this.lbl_MonCurrent.TabIndex = 4;
            this.lbl_MonCurrent.Text = "CURRENT";
            // 
            // dgv_MonCurrent
            // 
            this.dgv_MonCurrent.AllowUserToAddRows = false;
            this.dgv_MonCurrent.AllowUserToDeleteRows = false;
            this.dgv_MonCurrent.AllowUserToResizeColumns = false;
            this.dgv_MonCurrent.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_MonCurrent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgv_MonCurrent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_MonCurrent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CurrentSensor,
            this.SenseResistor,
            this.EnableCurrent,
            this.OCWarn,
            this.OCFault,
            this.FaultResCurrent});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_MonCurrent.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgv_MonCurrent.Location = new System.Drawing.Point(5, 355);
            this.dgv_MonCurrent.MultiSelect = false;
            this.dgv_MonCurrent.Name = "dgv_MonCurrent";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_MonCurrent.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgv_MonCurrent.RowHeadersVisible = false;
            this.dgv_MonCurrent.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgv_MonCurrent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_MonCurrent.Size = new System.Drawing.Size(587, 45);
            this.dgv_MonCurrent.TabIndex = 5;
            this.dgv_MonCurrent.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_MonCurrent_CellClick);
            this.dgv_MonCurrent.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_MonCurrent_CellEndEdit);
            this.dgv_MonCurrent.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv_MonCurrent_CurrentCellDirtyStateChanged);
            this.dgv_MonCurrent.SelectionChanged += new System.EventHandler(this.dgv_MonCurrent_SelectionChanged);
            // 
            // CurrentSensor
            // 
            this.CurrentSensor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CurrentSensor.HeaderText = "Current Sensor";
            this.CurrentSensor.Name = "CurrentSensor";
            this.CurrentSensor.ReadOnly = true;
            this.CurrentSensor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CurrentSensor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CurrentSensor.Width = 110;
            // 
            // SenseResistor
            // 
            this.SenseResistor.HeaderText = "Sense Resistor (mΩ)";
            this.SenseResistor.Name = "SenseResistor";
            this.SenseResistor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SenseResistor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SenseResistor.ToolTipText = "IOUT_CAL_GAIN (38h)";
            this.SenseResistor.Width = 130;
            // 
            // EnableCurrent
            // 
            this.EnableCurrent.HeaderText = "Enable";
            this.EnableCurrent.Name = "EnableCurrent";
            this.EnableCurrent.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EnableCurrent.ToolTipText = "Current Sensor Enable";
            this.EnableCurrent.Width = 60;
            // 
            // OCWarn
            // 
            this.OCWarn.HeaderText = "OC Warn (A)";
            this.OCWarn.Name = "OCWarn";
            this.OCWarn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OCWarn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OCWarn.ToolTipText = "Over-Current Warn Level";
            this.OCWarn.Width = 90;
            // 
            // OCFault
            // 
            this.OCFault.HeaderText = "OC Fault (A)";
            this.OCFault.Name = "OCFault";
            this.OCFault.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OCFault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OCFault.ToolTipText = "Over-Current Fault Level";
            this.OCFault.Width = 90;
            // 
            // FaultResCurrent
            // 
            this.FaultResCurrent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FaultResCurrent.HeaderText = "Fault Response";
            this.FaultResCurrent.Items.AddRange(new object[] {
            "No Action",
            "Keep Operating",
            "Shut Down",
            "Retry"});
            this.FaultResCurrent.Name = "FaultResCurrent";
            this.FaultResCurrent.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FaultResCurrent.ToolTipText = "MFR_FAULT_RESPONSE (D9h) B[9:8]";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "VOLTAGE";
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.dgv_MarginHeader);
            this.tabPage3.Controls.Add(this.dgv_MarginVolt);
            this.tabPage3.Controls.Add(this.txt_Seed);
            this.tabPage3.Controls.Add(this.txt_lSeed);
            this.tabPage3.Controls.Add(this.txt_R3);
            this.tabPage3.Controls.Add(this.txt_StepSize);
            this.tabPage3.Controls.Add(this.txt_Range);
            this.tabPage3.Controls.Add(this.txt_Rfs);
            this.tabPage3.Controls.Add(this.txt_labelR3);
            this.tabPage3.Controls.Add(this.textBox11);
            this.tabPage3.Controls.Add(this.textBox7);
            this.tabPage3.Controls.Add(this.textBox8);
            this.tabPage3.Controls.Add(this.txt_IFB);
            this.tabPage3.Controls.Add(this.textBox3);
            this.tabPage3.Controls.Add(this.textBox5);
            this.tabPage3.Controls.Add(this.btn_RdStatusVout);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.cb_AllMargins);
            this.tabPage3.Controls.Add(this.ud_NominalVDD);
            this.tabPage3.Controls.Add(this.ud_MarginRange);
            this.tabPage3.Controls.Add(this.ud_Vout);
            this.tabPage3.Controls.Add(this.ud_VFB);
            this.tabPage3.Controls.Add(this.ud_R2);
            this.tabPage3.Controls.Add(this.ud_R1);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.rb_DAC);
            this.tabPage3.Controls.Add(this.rb_PWMorDAC);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.txt_NominalVDD);
            this.tabPage3.Controls.Add(this.textBox6);
            this.tabPage3.Controls.Add(this.textBox2);
            this.tabPage3.Controls.Add(this.textBox1);
            this.tabPage3.Controls.Add(this.txt_VFB);
            this.tabPage3.Controls.Add(this.pb_PWM);
            this.tabPage3.Controls.Add(this.pb_DAC);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1056, 572);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Margining";
            // 
            // dgv_MarginHeader
            // 
            this.dgv_MarginHeader.AllowUserToAddRows = false;
            this.dgv_MarginHeader.AllowUserToDeleteRows = false;
            this.dgv_MarginHeader.AllowUserToResizeColumns = false;
            this.dgv_MarginHeader.AllowUserToResizeRows = false;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.PowderBlue;
            this.dgv_MarginHeader.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle17;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_MarginHeader.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgv_MarginHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_MarginHeader.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn20,
            this.HeaderMargin,
            this.HeaderSlope,
            this.HeaderOpen,
            this.DACHeader,
            this.HeaderMarginLow,
            this.HeaderMarginHigh,
            this.HeaderStatus,
            this.HeaderPolled});
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_MarginHeader.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgv_MarginHeader.Location = new System.Drawing.Point(141, 19);
            this.dgv_MarginHeader.MultiSelect = false;
            this.dgv_MarginHeader.Name = "dgv_MarginHeader";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_MarginHeader.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dgv_MarginHeader.RowHeadersVisible = false;
            this.dgv_MarginHeader.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_MarginHeader.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgv_MarginHeader.Size = new System.Drawing.Size(770, 21);
            this.dgv_MarginHeader.TabIndex = 0;
            this.dgv_MarginHeader.TabStop = false;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.HeaderText = "Channel";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn20.Width = 60;
            // 
            // HeaderMargin
            // 
            this.HeaderMargin.HeaderText = "Margin";
            this.HeaderMargin.Items.AddRange(new object[] {
            "Margin Off",
            "Low - Act on Faults",
            "High - Act on Faults",
            "Low - Ignore Faults",
            "High - Ignore Faults"});
            this.HeaderMargin.Name = "HeaderMargin";
            this.HeaderMargin.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderMargin.ToolTipText = "OPERATION (01h)";
            this.HeaderMargin.Width = 130;
            // 
            // HeaderSlope
            // 
            this.HeaderSlope.HeaderText = "Slope";
            this.HeaderSlope.Items.AddRange(new object[] {
            "NEG",
            "POS"});
            this.HeaderSlope.Name = "HeaderSlope";
            this.HeaderSlope.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderSlope.ToolTipText = "MFR_MARGIN_CONFIG (DFh) Bit 15";
            this.HeaderSlope.Width = 65;
            // 
            // HeaderOpen
            // 
            this.HeaderOpen.HeaderText = "Open Loop";
            this.HeaderOpen.Name = "HeaderOpen";
            this.HeaderOpen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderOpen.ToolTipText = "MFR_MARGIN_CONFIG (DFh) Bit 14";
            this.HeaderOpen.Width = 70;
            // 
            // DACHeader
            // 
            this.DACHeader.HeaderText = "DAC Value";
            this.DACHeader.Name = "DACHeader";
            this.DACHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        }

        #endregion
    }
}
