namespace MAX34450_60_61_EV_Kit_Software
{
    partial class MAX34450EVKit
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Rest of the Registers tab, the controls on the form itself, the timer, the form's own
        /// properties and events, and the layout resume for every part.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbl_B6Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B6Des.TabIndex = 25;
            this.lbl_B6Des.Text = "--";
            this.lbl_B6Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_B5Des
            // 
            this.lbl_B5Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B5Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B5Des.Location = new System.Drawing.Point(673, 369);
            this.lbl_B5Des.Name = "lbl_B5Des";
            this.lbl_B5Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B5Des.TabIndex = 23;
            this.lbl_B5Des.Text = "--";
            this.lbl_B5Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_B4Des
            // 
            this.lbl_B4Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B4Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B4Des.Location = new System.Drawing.Point(673, 352);
            this.lbl_B4Des.Name = "lbl_B4Des";
            this.lbl_B4Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B4Des.TabIndex = 21;
            this.lbl_B4Des.Text = "--";
            this.lbl_B4Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_B3Des
            // 
            this.lbl_B3Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B3Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B3Des.Location = new System.Drawing.Point(673, 335);
            this.lbl_B3Des.Name = "lbl_B3Des";
            this.lbl_B3Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B3Des.TabIndex = 19;
            this.lbl_B3Des.Text = "--";
            this.lbl_B3Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_B2Des
            // 
            this.lbl_B2Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B2Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B2Des.Location = new System.Drawing.Point(673, 318);
            this.lbl_B2Des.Name = "lbl_B2Des";
            this.lbl_B2Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B2Des.TabIndex = 17;
            this.lbl_B2Des.Text = "--";
            this.lbl_B2Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_B1Des
            // 
            this.lbl_B1Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B1Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B1Des.Location = new System.Drawing.Point(673, 301);
            this.lbl_B1Des.Name = "lbl_B1Des";
            this.lbl_B1Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B1Des.TabIndex = 15;
            this.lbl_B1Des.Text = "--";
            this.lbl_B1Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_B0Des
            // 
            this.lbl_B0Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B0Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B0Des.Location = new System.Drawing.Point(673, 284);
            this.lbl_B0Des.Name = "lbl_B0Des";
            this.lbl_B0Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B0Des.TabIndex = 13;
            this.lbl_B0Des.Text = "--";
            this.lbl_B0Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label40
            // 
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label40.Location = new System.Drawing.Point(626, 265);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(47, 17);
            this.label40.TabIndex = 11;
            this.label40.Text = "Bit";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B15
            // 
            this.lbl_B15.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B15.Location = new System.Drawing.Point(626, 539);
            this.lbl_B15.Name = "lbl_B15";
            this.lbl_B15.Size = new System.Drawing.Size(47, 17);
            this.lbl_B15.TabIndex = 42;
            this.lbl_B15.Text = "--";
            this.lbl_B15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B14
            // 
            this.lbl_B14.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B14.Location = new System.Drawing.Point(626, 522);
            this.lbl_B14.Name = "lbl_B14";
            this.lbl_B14.Size = new System.Drawing.Size(47, 17);
            this.lbl_B14.TabIndex = 40;
            this.lbl_B14.Text = "--";
            this.lbl_B14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B13
            // 
            this.lbl_B13.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B13.Location = new System.Drawing.Point(626, 505);
            this.lbl_B13.Name = "lbl_B13";
            this.lbl_B13.Size = new System.Drawing.Size(47, 17);
            this.lbl_B13.TabIndex = 38;
            this.lbl_B13.Text = "--";
            this.lbl_B13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B12
            // 
            this.lbl_B12.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B12.Location = new System.Drawing.Point(626, 488);
            this.lbl_B12.Name = "lbl_B12";
            this.lbl_B12.Size = new System.Drawing.Size(47, 17);
            this.lbl_B12.TabIndex = 36;
            this.lbl_B12.Text = "--";
            this.lbl_B12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B11
            // 
            this.lbl_B11.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B11.Location = new System.Drawing.Point(626, 471);
            this.lbl_B11.Name = "lbl_B11";
            this.lbl_B11.Size = new System.Drawing.Size(47, 17);
            this.lbl_B11.TabIndex = 34;
            this.lbl_B11.Text = "--";
            this.lbl_B11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B10
            // 
            this.lbl_B10.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B10.Location = new System.Drawing.Point(626, 454);
            this.lbl_B10.Name = "lbl_B10";
            this.lbl_B10.Size = new System.Drawing.Size(47, 17);
            this.lbl_B10.TabIndex = 32;
            this.lbl_B10.Text = "--";
            this.lbl_B10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B9
            // 
            this.lbl_B9.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B9.Location = new System.Drawing.Point(626, 437);
            this.lbl_B9.Name = "lbl_B9";
            this.lbl_B9.Size = new System.Drawing.Size(47, 17);
            this.lbl_B9.TabIndex = 30;
            this.lbl_B9.Text = "--";
            this.lbl_B9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B8
            // 
            this.lbl_B8.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B8.Location = new System.Drawing.Point(626, 420);
            this.lbl_B8.Name = "lbl_B8";
            this.lbl_B8.Size = new System.Drawing.Size(47, 17);
            this.lbl_B8.TabIndex = 28;
            this.lbl_B8.Text = "--";
            this.lbl_B8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B7
            // 
            this.lbl_B7.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B7.Location = new System.Drawing.Point(626, 403);
            this.lbl_B7.Name = "lbl_B7";
            this.lbl_B7.Size = new System.Drawing.Size(47, 17);
            this.lbl_B7.TabIndex = 26;
            this.lbl_B7.Text = "--";
            this.lbl_B7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B6
            // 
            this.lbl_B6.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B6.Location = new System.Drawing.Point(626, 386);
            this.lbl_B6.Name = "lbl_B6";
            this.lbl_B6.Size = new System.Drawing.Size(47, 17);
            this.lbl_B6.TabIndex = 24;
            this.lbl_B6.Text = "--";
            this.lbl_B6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B5
            // 
            this.lbl_B5.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B5.Location = new System.Drawing.Point(626, 369);
            this.lbl_B5.Name = "lbl_B5";
            this.lbl_B5.Size = new System.Drawing.Size(47, 17);
            this.lbl_B5.TabIndex = 22;
            this.lbl_B5.Text = "--";
            this.lbl_B5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B4
            // 
            this.lbl_B4.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B4.Location = new System.Drawing.Point(626, 352);
            this.lbl_B4.Name = "lbl_B4";
            this.lbl_B4.Size = new System.Drawing.Size(47, 17);
            this.lbl_B4.TabIndex = 20;
            this.lbl_B4.Text = "--";
            this.lbl_B4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B3
            // 
            this.lbl_B3.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B3.Location = new System.Drawing.Point(626, 335);
            this.lbl_B3.Name = "lbl_B3";
            this.lbl_B3.Size = new System.Drawing.Size(47, 17);
            this.lbl_B3.TabIndex = 18;
            this.lbl_B3.Text = "--";
            this.lbl_B3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B2
            // 
            this.lbl_B2.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B2.Location = new System.Drawing.Point(626, 318);
            this.lbl_B2.Name = "lbl_B2";
            this.lbl_B2.Size = new System.Drawing.Size(47, 17);
            this.lbl_B2.TabIndex = 16;
            this.lbl_B2.Text = "--";
            this.lbl_B2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B1
            // 
            this.lbl_B1.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B1.Location = new System.Drawing.Point(626, 301);
            this.lbl_B1.Name = "lbl_B1";
            this.lbl_B1.Size = new System.Drawing.Size(47, 17);
            this.lbl_B1.TabIndex = 14;
            this.lbl_B1.Text = "--";
            this.lbl_B1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B0
            // 
            this.lbl_B0.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B0.Location = new System.Drawing.Point(626, 284);
            this.lbl_B0.Name = "lbl_B0";
            this.lbl_B0.Size = new System.Drawing.Size(47, 17);
            this.lbl_B0.TabIndex = 12;
            this.lbl_B0.Text = "--";
            this.lbl_B0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label23.Location = new System.Drawing.Point(673, 265);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(256, 17);
            this.label23.TabIndex = 10;
            this.label23.Text = "Description";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(626, 25);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(32, 13);
            this.label22.TabIndex = 8;
            this.label22.Text = "Page";
            // 
            // cb_BitDes
            // 
            this.cb_BitDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BitDes.FormattingEnabled = true;
            this.cb_BitDes.Items.AddRange(new object[] {
            "ON_OFF_CONFIG (02h)",
            "STATUS_WORD (79h)",
            "STATUS_VOUT (7Ah)",
            "STATUS_IOUT (7Bh)",
            "STATUS_TEMPERATURE (7Dh)",
            "STATUS_CML (7Eh)",
            "STATUS_MFR_SPECIFIC (80h)",
            "MFR_MODE (D1h)",
            "MFR_PSEN_CONFIG (D2h)",
            "MFR_SEQ_TIMESLOT (D3h)",
            "MFR_NV_LOG_CONFIG (D8h)",
            "MFR_FAULT_RESPONSE (D9h)",
            "MFR_MARGIN_CONFIG (DFh)",
            "MFR_TEMP_SENSOR_CONFIG (F0h)",
            "MFR_GPO_CONFIG (FBh)",
            "MFR_WATCHDOG_CONFIG (FDh)"});
            this.cb_BitDes.Location = new System.Drawing.Point(626, 238);
            this.cb_BitDes.MaxDropDownItems = 16;
            this.cb_BitDes.Name = "cb_BitDes";
            this.cb_BitDes.Size = new System.Drawing.Size(303, 21);
            this.cb_BitDes.TabIndex = 7;
            this.cb_BitDes.SelectedIndexChanged += new System.EventHandler(this.cb_BitDes_SelectedIndexChanged);
            // 
            // cb_SelectPage
            // 
            this.cb_SelectPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SelectPage.FormattingEnabled = true;
            this.cb_SelectPage.Items.AddRange(new object[] {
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
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "FFh"});
            this.cb_SelectPage.Location = new System.Drawing.Point(660, 22);
            this.cb_SelectPage.Name = "cb_SelectPage";
            this.cb_SelectPage.Size = new System.Drawing.Size(50, 21);
            this.cb_SelectPage.TabIndex = 1;
            // 
            // btn_RestoreFlash
            // 
            this.btn_RestoreFlash.Location = new System.Drawing.Point(720, 50);
            this.btn_RestoreFlash.Name = "btn_RestoreFlash";
            this.btn_RestoreFlash.Size = new System.Drawing.Size(107, 23);
            this.btn_RestoreFlash.TabIndex = 3;
            this.btn_RestoreFlash.Text = "Restore from Flash";
            this.btn_RestoreFlash.UseVisualStyleBackColor = true;
            this.btn_RestoreFlash.Click += new System.EventHandler(this.btn_RestoreFlash_Click);
            // 
            // btn_SaveFlash
            // 
            this.btn_SaveFlash.Location = new System.Drawing.Point(840, 21);
            this.btn_SaveFlash.Name = "btn_SaveFlash";
            this.btn_SaveFlash.Size = new System.Drawing.Size(107, 23);
            this.btn_SaveFlash.TabIndex = 4;
            this.btn_SaveFlash.Text = "Save to Flash";
            this.btn_SaveFlash.UseVisualStyleBackColor = true;
            this.btn_SaveFlash.Click += new System.EventHandler(this.btn_SaveFlash_Click);
            // 
            // btn_ReadAll
            // 
            this.btn_ReadAll.Location = new System.Drawing.Point(720, 21);
            this.btn_ReadAll.Name = "btn_ReadAll";
            this.btn_ReadAll.Size = new System.Drawing.Size(107, 23);
            this.btn_ReadAll.TabIndex = 2;
            this.btn_ReadAll.Text = "Read All";
            this.btn_ReadAll.UseVisualStyleBackColor = true;
            this.btn_ReadAll.Click += new System.EventHandler(this.btn_ReadAll_Click);
            // 
            // dgv_Registers
            // 
            this.dgv_Registers.AllowUserToAddRows = false;
            this.dgv_Registers.AllowUserToDeleteRows = false;
            this.dgv_Registers.AllowUserToResizeColumns = false;
            this.dgv_Registers.AllowUserToResizeRows = false;
            dataGridViewCellStyle54.BackColor = System.Drawing.Color.PowderBlue;
            this.dgv_Registers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle54;
            this.dgv_Registers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle55.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Registers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle55;
            this.dgv_Registers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Registers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.CommandName,
            this.Type,
            this.Value});
            this.dgv_Registers.Location = new System.Drawing.Point(5, 5);
            this.dgv_Registers.MultiSelect = false;
            this.dgv_Registers.Name = "dgv_Registers";
            this.dgv_Registers.RowHeadersVisible = false;
            this.dgv_Registers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_Registers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_Registers.Size = new System.Drawing.Size(600, 560);
            this.dgv_Registers.TabIndex = 0;
            this.dgv_Registers.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Registers_CellEndEdit);
            this.dgv_Registers.SelectionChanged += new System.EventHandler(this.dgv_Registers_SelectionChanged);
            // 
            // Code
            // 
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            this.Code.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code.Width = 50;
            // 
            // CommandName
            // 
            this.CommandName.HeaderText = "Command";
            this.CommandName.Name = "CommandName";
            this.CommandName.ReadOnly = true;
            this.CommandName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CommandName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CommandName.Width = 200;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type.Width = 90;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Value.HeaderText = "Value (Hex)";
            this.Value.Name = "Value";
            this.Value.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txt_Status
            // 
            this.txt_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Status.Location = new System.Drawing.Point(5, 632);
            this.txt_Status.Multiline = true;
            this.txt_Status.Name = "txt_Status";
            this.txt_Status.ReadOnly = true;
            this.txt_Status.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Status.Size = new System.Drawing.Size(700, 110);
            this.txt_Status.TabIndex = 6;
            this.txt_Status.TextChanged += new System.EventHandler(this.txt_Status_TextChanged);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Clear.Location = new System.Drawing.Point(712, 632);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(90, 25);
            this.btn_Clear.TabIndex = 7;
            this.btn_Clear.Text = "Clear Log";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // lbl_EVKitStatus
            // 
            this.lbl_EVKitStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_EVKitStatus.AutoSize = true;
            this.lbl_EVKitStatus.Location = new System.Drawing.Point(890, 667);
            this.lbl_EVKitStatus.Name = "lbl_EVKitStatus";
            this.lbl_EVKitStatus.Size = new System.Drawing.Size(104, 13);
            this.lbl_EVKitStatus.TabIndex = 12;
            this.lbl_EVKitStatus.Text = "EV Kit not Detected!";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(815, 667);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(39, 13);
            this.label20.TabIndex = 11;
            this.label20.Text = "EV Kit:";
            // 
            // btn_Power
            // 
            this.btn_Power.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Power.Location = new System.Drawing.Point(890, 694);
            this.btn_Power.Name = "btn_Power";
            this.btn_Power.Size = new System.Drawing.Size(130, 30);
            this.btn_Power.TabIndex = 13;
            this.btn_Power.Text = "Turn Power On";
            this.btn_Power.UseVisualStyleBackColor = true;
            this.btn_Power.Click += new System.EventHandler(this.btn_Power_Click);
            // 
            // cb_Device
            // 
            this.cb_Device.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Device.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Device.FormattingEnabled = true;
            this.cb_Device.Items.AddRange(new object[] {
            "MAX34450",
            "MAX34460",
            "MAX34461"});
            this.cb_Device.Location = new System.Drawing.Point(870, 632);
            this.cb_Device.Name = "cb_Device";
            this.cb_Device.Size = new System.Drawing.Size(120, 21);
            this.cb_Device.TabIndex = 10;
            this.cb_Device.SelectionChangeCommitted += new System.EventHandler(this.cb_Device_SelectionChangeCommitted);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(815, 636);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Device:";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btn_SaveLog
            // 
            this.btn_SaveLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SaveLog.Location = new System.Drawing.Point(712, 662);
            this.btn_SaveLog.Name = "btn_SaveLog";
            this.btn_SaveLog.Size = new System.Drawing.Size(90, 25);
            this.btn_SaveLog.TabIndex = 8;
            this.btn_SaveLog.Text = "Save Log";
            this.btn_SaveLog.UseVisualStyleBackColor = true;
            this.btn_SaveLog.Click += new System.EventHandler(this.btn_SaveLog_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            // 
            // dataGridViewImageColumn5
            // 
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            // 
            // dataGridViewImageColumn6
            // 
            this.dataGridViewImageColumn6.Name = "dataGridViewImageColumn6";
            // 
            // dataGridViewImageColumn7
            // 
            this.dataGridViewImageColumn7.Name = "dataGridViewImageColumn7";
            // 
            // dataGridViewImageColumn8
            // 
            this.dataGridViewImageColumn8.Name = "dataGridViewImageColumn8";
            // 
            // pb_Power
            // 
            this.pb_Power.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Power.Location = new System.Drawing.Point(870, 701);
            this.pb_Power.Name = "pb_Power";
            this.pb_Power.Size = new System.Drawing.Size(16, 16);
            this.pb_Power.TabStop = false;
            // 
            // pb_Status
            // 
            this.pb_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Status.Location = new System.Drawing.Point(870, 665);
            this.pb_Status.Name = "pb_Status";
            this.pb_Status.Size = new System.Drawing.Size(16, 16);
            this.pb_Status.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(1000, 632);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 25);
            this.pictureBox1.TabStop = false;
            // 
            // MAX34450EVKit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1066, 748);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pb_Status);
            this.Controls.Add(this.pb_Power);
            this.Controls.Add(this.btn_SaveLog);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cb_Device);
            this.Controls.Add(this.btn_Power);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.lbl_EVKitStatus);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.txt_Status);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MAX34450EVKit";
            this.Text = "MAX34450/60/61 EV Kit Software";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MAX34450EVKit_FormClosed);
            this.Load += new System.EventHandler(this.MAX34450EVKit_Load);
            this.Shown += new System.EventHandler(this.MAX34450EVKit_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_SetFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_RetryTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Seq)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            ((System.Windows.Forms.Control)(this.ccGroupBox1)).ResumeLayout(false);
            ((System.Windows.Forms.Control)(this.ccGroupBox1)).PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MonVolt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_PGDelay)).EndInit();
            this.gb_watchdog.ResumeLayout(false);
            this.gb_watchdog.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MonTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MonCurrent)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MarginHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MarginVolt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_NominalVDD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_MarginRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Vout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_VFB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_R2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_R1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_PWM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DAC)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_IDCommands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StatusTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StatusCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_misc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StatVolt)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            ((System.Windows.Forms.Control)(this.ccGroupBox3)).ResumeLayout(false);
            ((System.Windows.Forms.Control)(this.ccGroupBox3)).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataGraphPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataGraphCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataGraphTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataGraphVolt)).EndInit();
            ((System.Windows.Forms.Control)(this.ccGroupBox2)).ResumeLayout(false);
            ((System.Windows.Forms.Control)(this.ccGroupBox2)).PerformLayout();
            ((System.Windows.Forms.Control)(this.ccgb_Graph)).ResumeLayout(false);
            ((System.Windows.Forms.Control)(this.ccgb_Graph)).PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_FaultLog)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Registers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
