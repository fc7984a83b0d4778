using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MAX34450_60_61_EV_Kit_Software;

using CustomClasses;


namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit
    {
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();

            this.UVStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UVStatus.ToolTipText = "Under-Voltage Warn/Fault";
            this.UVStatus.Width = 50;
            // 
            // OVStatus
            // 
            this.OVStatus.HeaderText = "OV";
            this.OVStatus.Image = global::MAX34450_60_61_EV_Kit_Software.Properties.Resources.smalRed;
            this.OVStatus.Name = "OVStatus";
            this.OVStatus.ReadOnly = true;
            this.OVStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OVStatus.ToolTipText = "Over-Voltage Warn/Fault";
            this.OVStatus.Width = 50;
            // 
            // TONStatus
            // 
            this.TONStatus.HeaderText = "TON";
            this.TONStatus.Image = global::MAX34450_60_61_EV_Kit_Software.Properties.Resources.smalYellow;
            this.TONStatus.Name = "TONStatus";
            this.TONStatus.ReadOnly = true;
            this.TONStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TONStatus.ToolTipText = "Delay Time to Power On Fault";
            this.TONStatus.Width = 50;
            // 
            // PGStatus
            // 
            this.PGStatus.HeaderText = "PG";
            this.PGStatus.Image = global::MAX34450_60_61_EV_Kit_Software.Properties.Resources.smalGreen;
            this.PGStatus.Name = "PGStatus";
            this.PGStatus.ReadOnly = true;
            this.PGStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PGStatus.ToolTipText = "Power Good Fault";
            this.PGStatus.Width = 50;
            // 
            // ONStatus
            // 
            this.ONStatus.HeaderText = "ON";
            this.ONStatus.Image = global::MAX34450_60_61_EV_Kit_Software.Properties.Resources.smalRed;
            this.ONStatus.Name = "ONStatus";
            this.ONStatus.ReadOnly = true;
            this.ONStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ONStatus.ToolTipText = "Power Fault";
            this.ONStatus.Width = 50;
            // 
            // PolledStatus
            // 
            this.PolledStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PolledStatus.DefaultCellStyle = dataGridViewCellStyle21;
            this.PolledStatus.HeaderText = "Polled (V)";
            this.PolledStatus.Name = "PolledStatus";
            this.PolledStatus.ReadOnly = true;
            this.PolledStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PolledStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PolledStatus.ToolTipText = "READ_VOUT (8Bh)";
            //
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage9.Controls.Add(this.ccGroupBox3);
            this.tabPage9.Controls.Add(this.ccGroupBox2);
            this.tabPage9.Controls.Add(this.ccgb_Graph);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(1056, 572);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "Data Log Graph";
            //
            // ccGroupBox3
            // 
            this.ccGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccGroupBox3.BackColor = System.Drawing.Color.Gainsboro;
            this.ccGroupBox3.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ccGroupBox3.BackgroundColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(235)))), ((int)(((byte)(246)))));
            this.ccGroupBox3.BackgroundGradientMode = CustomClasses.CCGroupBox.eGroupBoxGradientMode.Vertical;
            this.ccGroupBox3.BorderColor = System.Drawing.Color.Black;
            this.ccGroupBox3.BorderWidth = 1;
            this.ccGroupBox3.CaptionAlignment = System.Drawing.StringAlignment.Near;
            this.ccGroupBox3.CaptionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.ccGroupBox3.CaptionHeight = 18;
            this.ccGroupBox3.CaptionStyle = CustomClasses.CCGroupBox.eCaptionStyle.Flat;
            this.ccGroupBox3.CaptionVisible = true;
            this.ccGroupBox3.Controls.Add(this.dgv_DataGraphPower);
            this.ccGroupBox3.Controls.Add(this.dgv_DataGraphCurrent);
            this.ccGroupBox3.Controls.Add(this.dgv_DataGraphTemp);
            this.ccGroupBox3.Controls.Add(this.dgv_DataGraphVolt);
            this.ccGroupBox3.Controls.Add(this.label30);
            this.ccGroupBox3.CornerRadius = 7;
            this.ccGroupBox3.DropShadowThickness = 3;
            this.ccGroupBox3.DropShadowVisible = false;
            this.ccGroupBox3.Location = new System.Drawing.Point(770, 124);
            this.ccGroupBox3.Name = "ccGroupBox3";
            this.ccGroupBox3.Size = new System.Drawing.Size(283, 445);
            this.ccGroupBox3.TabIndex = 2;
            this.ccGroupBox3.TabStop = false;
            this.ccGroupBox3.Text = "MIN/MAX Data";
            //
            // dgv_DataGraphPower
            //
            this.dgv_DataGraphPower.AllowUserToAddRows = false;
            this.dgv_DataGraphPower.AllowUserToDeleteRows = false;
            this.dgv_DataGraphPower.AllowUserToResizeColumns = false;
            this.dgv_DataGraphPower.AllowUserToResizeRows = false;

            dataGridViewCellStyle22.BackColor = System.Drawing.Color.PowderBlue;
            this.dgv_DataGraphPower.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle22;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_DataGraphPower.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.dgv_DataGraphPower.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DataGraphPower.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn23});
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_DataGraphPower.DefaultCellStyle = dataGridViewCellStyle24;
            this.dgv_DataGraphPower.Location = new System.Drawing.Point(82, 74);
            this.dgv_DataGraphPower.MultiSelect = false;
            this.dgv_DataGraphPower.Name = "dgv_DataGraphPower";
            this.dgv_DataGraphPower.ReadOnly = true;

            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_DataGraphPower.RowHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgv_DataGraphPower.RowHeadersVisible = false;
            this.dgv_DataGraphPower.Size = new System.Drawing.Size(123, 90);
            this.dgv_DataGraphPower.StandardTab = true;
            this.dgv_DataGraphPower.TabIndex = 3;
            this.dgv_DataGraphPower.TabStop = false;
            this.dgv_DataGraphPower.SelectionChanged += new System.EventHandler(this.dgv_DataGraphPower_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.HeaderText = "Power";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn19.Width = 60;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.HeaderText = "Value";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn23.Width = 60;
            //
            // dgv_DataGraphCurrent
            //
            this.dgv_DataGraphCurrent.AllowUserToAddRows = false;
            this.dgv_DataGraphCurrent.AllowUserToDeleteRows = false;
            this.dgv_DataGraphCurrent.AllowUserToResizeColumns = false;
            this.dgv_DataGraphCurrent.AllowUserToResizeRows = false;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.PowderBlue;
            this.dgv_DataGraphCurrent.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle26;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_DataGraphCurrent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dgv_DataGraphCurrent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DataGraphCurrent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22});
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_DataGraphCurrent.DefaultCellStyle = dataGridViewCellStyle28;
            this.dgv_DataGraphCurrent.Location = new System.Drawing.Point(26, 41);
            this.dgv_DataGraphCurrent.MultiSelect = false;
            this.dgv_DataGraphCurrent.Name = "dgv_DataGraphCurrent";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_DataGraphCurrent.RowHeadersDefaultCellStyle = dataGridViewCellStyle29;
            this.dgv_DataGraphCurrent.RowHeadersVisible = false;
            this.dgv_DataGraphCurrent.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_DataGraphCurrent.Size = new System.Drawing.Size(233, 44);
            this.dgv_DataGraphCurrent.StandardTab = true;
            this.dgv_DataGraphCurrent.TabIndex = 2;
            this.dgv_DataGraphCurrent.TabStop = false;
            this.dgv_DataGraphCurrent.SelectionChanged += new System.EventHandler(this.dgv_DataGraphCurrent_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.HeaderText = "Current Sensor";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn16.Width = 110;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.HeaderText = "MIN (A)";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn21.Width = 60;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.HeaderText = "MAX (A)";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn22.Width = 60;
            //
            // dgv_DataGraphTemp
            //
            this.dgv_DataGraphTemp.AllowUserToAddRows = false;
            this.dgv_DataGraphTemp.AllowUserToDeleteRows = false;
            this.dgv_DataGraphTemp.AllowUserToResizeColumns = false;
            this.dgv_DataGraphTemp.AllowUserToResizeRows = false;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.PowderBlue;
            this.dgv_DataGraphTemp.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle30;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle31.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle31.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_DataGraphTemp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle31;
            this.dgv_DataGraphTemp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DataGraphTemp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TempDisplay,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18});
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_DataGraphTemp.DefaultCellStyle = dataGridViewCellStyle32;
            this.dgv_DataGraphTemp.Location = new System.Drawing.Point(6, 24);
            this.dgv_DataGraphTemp.MultiSelect = false;
            this.dgv_DataGraphTemp.Name = "dgv_DataGraphTemp";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle33.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_DataGraphTemp.RowHeadersDefaultCellStyle = dataGridViewCellStyle33;
            this.dgv_DataGraphTemp.RowHeadersVisible = false;
            this.dgv_DataGraphTemp.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_DataGraphTemp.Size = new System.Drawing.Size(270, 133);
            this.dgv_DataGraphTemp.StandardTab = true;
            this.dgv_DataGraphTemp.TabIndex = 0;
            this.dgv_DataGraphTemp.TabStop = false;
            this.dgv_DataGraphTemp.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_DataGraphTemp_CellEndEdit);
            this.dgv_DataGraphTemp.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv_DataGraphTemp_CurrentCellDirtyStateChanged);
            this.dgv_DataGraphTemp.SelectionChanged += new System.EventHandler(this.dgv_DataGraphTemp_SelectionChanged);
            // 
            // TempDisplay
            // 
            this.TempDisplay.HeaderText = "Display";
            this.TempDisplay.Name = "TempDisplay";
            this.TempDisplay.Width = 45;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.HeaderText = "Temperature Sensor";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn13.Width = 110;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.HeaderText = "MIN (°C)";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn17.Width = 55;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.HeaderText = "MAX (°C)";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn18.Width = 56;
            //
            // dgv_DataGraphVolt
            //
            this.dgv_DataGraphVolt.AllowUserToAddRows = false;
            this.dgv_DataGraphVolt.AllowUserToDeleteRows = false;
            this.dgv_DataGraphVolt.AllowUserToResizeColumns = false;
            this.dgv_DataGraphVolt.AllowUserToResizeRows = false;
            dataGridViewCellStyle34.BackColor = System.Drawing.Color.PowderBlue;
            this.dgv_DataGraphVolt.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle34;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_DataGraphVolt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle35;
            this.dgv_DataGraphVolt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DataGraphVolt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GraphShow,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15});
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle36.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_DataGraphVolt.DefaultCellStyle = dataGridViewCellStyle36;
            this.dgv_DataGraphVolt.Location = new System.Drawing.Point(9, 23);
            this.dgv_DataGraphVolt.MultiSelect = false;
            this.dgv_DataGraphVolt.Name = "dgv_DataGraphVolt";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_DataGraphVolt.RowHeadersDefaultCellStyle = dataGridViewCellStyle37;
            this.dgv_DataGraphVolt.RowHeadersVisible = false;
            this.dgv_DataGraphVolt.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_DataGraphVolt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgv_DataGraphVolt.Size = new System.Drawing.Size(264, 376);
            this.dgv_DataGraphVolt.TabIndex = 1;
            this.dgv_DataGraphVolt.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_DataGraphVolt_CellEndEdit);
            this.dgv_DataGraphVolt.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv_DataGraphVolt_CurrentCellDirtyStateChanged);
            this.dgv_DataGraphVolt.SelectionChanged += new System.EventHandler(this.dgv_DataGraphVolt_SelectionChanged);
            // 
            // GraphShow
            // 
            this.GraphShow.HeaderText = "Display";
            this.GraphShow.Name = "GraphShow";
            this.GraphShow.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.GraphShow.Width = 50;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "Channel";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn12.Width = 90;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "MIN (V)";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn14.Width = 60;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "MAX (V)";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn15.Width = 60;
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Location = new System.Drawing.Point(6, 401);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(266, 43);
            this.label30.TabIndex = 4;
            this.label30.Text = "NOTE: MIN and MAX values are software variables. They are not read from the devic" +
                "e. Data Log Reset will reset software variables only.";
            // 
            // ccGroupBox2
            // 
            this.ccGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ccGroupBox2.BackColor = System.Drawing.Color.Gainsboro;
            this.ccGroupBox2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ccGroupBox2.BackgroundColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(235)))), ((int)(((byte)(246)))));
            this.ccGroupBox2.BackgroundGradientMode = CustomClasses.CCGroupBox.eGroupBoxGradientMode.Vertical;
            this.ccGroupBox2.BorderColor = System.Drawing.Color.Black;
            this.ccGroupBox2.BorderWidth = 1;
            this.ccGroupBox2.CaptionAlignment = System.Drawing.StringAlignment.Near;
            this.ccGroupBox2.CaptionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.ccGroupBox2.CaptionHeight = 18;
            this.ccGroupBox2.CaptionStyle = CustomClasses.CCGroupBox.eCaptionStyle.Flat;
            this.ccGroupBox2.CaptionVisible = true;
            this.ccGroupBox2.Controls.Add(this.txt_PollCount);
            this.ccGroupBox2.Controls.Add(this.ck_DataLogOff);
            this.ccGroupBox2.Controls.Add(this.btn_Reset);
            this.ccGroupBox2.Controls.Add(this.btn_DataLogRead);
            this.ccGroupBox2.Controls.Add(this.cb_SelectData);
            this.ccGroupBox2.Controls.Add(this.label32);
            this.ccGroupBox2.Controls.Add(this.label31);
            this.ccGroupBox2.CornerRadius = 7;
            this.ccGroupBox2.DropShadowThickness = 3;
            this.ccGroupBox2.DropShadowVisible = false;
            this.ccGroupBox2.Location = new System.Drawing.Point(770, 3);
            this.ccGroupBox2.Name = "ccGroupBox2";
            this.ccGroupBox2.Size = new System.Drawing.Size(283, 115);
            this.ccGroupBox2.TabIndex = 1;
            this.ccGroupBox2.TabStop = false;
            this.ccGroupBox2.Text = "Data Log Controls";
            //
            // txt_PollCount
            // 
            this.txt_PollCount.Location = new System.Drawing.Point(216, 58);
            this.txt_PollCount.Name = "txt_PollCount";
            this.txt_PollCount.ReadOnly = true;
            this.txt_PollCount.Size = new System.Drawing.Size(41, 20);
            this.txt_PollCount.TabIndex = 5;
            this.txt_PollCount.TabStop = false;
            this.txt_PollCount.Text = "0";
            // 
            // ck_DataLogOff
            // 
            this.ck_DataLogOff.AutoSize = true;
            this.ck_DataLogOff.BackColor = System.Drawing.Color.Transparent;
            this.ck_DataLogOff.Location = new System.Drawing.Point(27, 60);
            this.ck_DataLogOff.Name = "ck_DataLogOff";
            this.ck_DataLogOff.Size = new System.Drawing.Size(87, 17);
            this.ck_DataLogOff.TabIndex = 1;
            this.ck_DataLogOff.Text = "Data Log Off";
            this.ck_DataLogOff.UseVisualStyleBackColor = false;
            this.ck_DataLogOff.CheckedChanged += new System.EventHandler(this.ck_DataLogOff_CheckedChanged);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(147, 26);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(100, 23);
            this.btn_Reset.TabIndex = 3;
            this.btn_Reset.Text = "Data Log Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_DataLogRead
            // 
            this.btn_DataLogRead.BackColor = System.Drawing.Color.Transparent;
            this.btn_DataLogRead.Location = new System.Drawing.Point(23, 26);
            this.btn_DataLogRead.Name = "btn_DataLogRead";
            this.btn_DataLogRead.Size = new System.Drawing.Size(100, 23);
            this.btn_DataLogRead.TabIndex = 0;
            this.btn_DataLogRead.Text = "Data Log Read";
            this.btn_DataLogRead.UseVisualStyleBackColor = false;
            this.btn_DataLogRead.Click += new System.EventHandler(this.btn_DataLogRead_Click);
            // 
            // cb_SelectData
            // 
            this.cb_SelectData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SelectData.FormattingEnabled = true;
            this.cb_SelectData.Items.AddRange(new object[] {
            "Voltage",
            "Temperature",
            "Current",
            "Power"});
            this.cb_SelectData.Location = new System.Drawing.Point(143, 86);
            this.cb_SelectData.Name = "cb_SelectData";
            this.cb_SelectData.Size = new System.Drawing.Size(114, 21);
            this.cb_SelectData.TabIndex = 6;
            this.cb_SelectData.SelectedIndexChanged += new System.EventHandler(this.cb_SelectData_SelectedIndexChanged);
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.LightGray;
            this.label32.Location = new System.Drawing.Point(23, 89);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(97, 16);
            this.label32.TabIndex = 2;
            this.label32.Text = "Select Data";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.LightGray;
            this.label31.Location = new System.Drawing.Point(144, 60);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(66, 16);
            this.label31.TabIndex = 4;
            this.label31.Text = "Poll Count";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ccgb_Graph
            // 
            this.ccgb_Graph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccgb_Graph.BackColor = System.Drawing.Color.Gainsboro;
            this.ccgb_Graph.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ccgb_Graph.BackgroundColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(235)))), ((int)(((byte)(246)))));
            this.ccgb_Graph.BackgroundGradientMode = CustomClasses.CCGroupBox.eGroupBoxGradientMode.Vertical;
            this.ccgb_Graph.BorderColor = System.Drawing.Color.Black;
            this.ccgb_Graph.BorderWidth = 1;
            this.ccgb_Graph.CaptionAlignment = System.Drawing.StringAlignment.Near;
            this.ccgb_Graph.CaptionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.ccgb_Graph.CaptionHeight = 18;
            this.ccgb_Graph.CaptionStyle = CustomClasses.CCGroupBox.eCaptionStyle.Flat;
            this.ccgb_Graph.CaptionVisible = true;
            this.ccgb_Graph.Controls.Add(this.label14);
            this.ccgb_Graph.Controls.Add(this.ccScrollingGraph1);
            this.ccgb_Graph.Controls.Add(this.btn_SaveData);
            this.ccgb_Graph.CornerRadius = 7;
            this.ccgb_Graph.DropShadowThickness = 3;
            this.ccgb_Graph.DropShadowVisible = false;
            this.ccgb_Graph.Location = new System.Drawing.Point(4, 3);
            this.ccgb_Graph.Name = "ccgb_Graph";
            this.ccgb_Graph.Size = new System.Drawing.Size(761, 566);
            this.ccgb_Graph.TabIndex = 0;
            this.ccgb_Graph.TabStop = false;
            this.ccgb_Graph.Text = "Voltage Graph";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(105, 543);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(279, 15);
            this.label14.TabIndex = 5;
            this.label14.Text = "NOTE: Graph will display the latest 10,000 polled values. ";
            // 
            // ccScrollingGraph1
            // 
            this.ccScrollingGraph1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccScrollingGraph1.BackColor = System.Drawing.Color.Gainsboro;
            this.ccScrollingGraph1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccScrollingGraph1.Location = new System.Drawing.Point(2, 20);
            this.ccScrollingGraph1.Name = "ccScrollingGraph1";
            this.ccScrollingGraph1.Size = new System.Drawing.Size(758, 512);
            this.ccScrollingGraph1.TabIndex = 2;
            // 
            // btn_SaveData
            // 
            this.btn_SaveData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SaveData.Enabled = false;
            this.btn_SaveData.Location = new System.Drawing.Point(6, 538);
            this.btn_SaveData.Name = "btn_SaveData";
            this.btn_SaveData.Size = new System.Drawing.Size(93, 23);
            this.btn_SaveData.TabIndex = 1;
            this.btn_SaveData.Text = "Save Data Log";
            this.btn_SaveData.UseVisualStyleBackColor = true;
            this.btn_SaveData.Click += new System.EventHandler(this.btn_SaveData_Click);
            //
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.Controls.Add(this.panel3);
            this.tabPage5.Controls.Add(this.panel2);
            this.tabPage5.Controls.Add(this.dgv_FaultLog);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1056, 572);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Fault Log";
            //
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.chk_EnableOW);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.cb_LogDepth);
            this.panel3.Location = new System.Drawing.Point(768, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(142, 97);
            this.panel3.TabIndex = 1;
            //
            // chk_EnableOW
            //
            this.chk_EnableOW.AutoSize = true;
            this.chk_EnableOW.Location = new System.Drawing.Point(14, 10);
            this.chk_EnableOW.Name = "chk_EnableOW";
            this.chk_EnableOW.Size = new System.Drawing.Size(107, 17);
            this.chk_EnableOW.TabIndex = 0;
            this.chk_EnableOW.Text = "Enable Overwrite";
            this.chk_EnableOW.UseVisualStyleBackColor = true;
            this.chk_EnableOW.CheckedChanged += new System.EventHandler(this.chk_EnableOW_CheckedChanged);
            //
            // label16
            //
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(14, 42);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 17);
            this.label16.TabIndex = 1;
            this.label16.Text = "Fault Log Depth";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // cb_LogDepth
            //
            this.cb_LogDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_LogDepth.FormattingEnabled = true;
            this.cb_LogDepth.Items.AddRange(new object[] {
            "25ms",
            "100ms",
            "400ms",
            "800ms"});
            this.cb_LogDepth.Location = new System.Drawing.Point(14, 62);
            this.cb_LogDepth.Name = "cb_LogDepth";
            this.cb_LogDepth.Size = new System.Drawing.Size(110, 21);
            this.cb_LogDepth.TabIndex = 2;
            this.cb_LogDepth.SelectedIndexChanged += new System.EventHandler(this.cb_LogDepth_SelectedIndexChanged);
            //
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btn_RDFaultLog);
            this.panel2.Controls.Add(this.btn_ClearFaultLog);
            this.panel2.Controls.Add(this.txt_LogCount);
            this.panel2.Controls.Add(this.btn_ForceFaultLog);
            this.panel2.Controls.Add(this.btn_Dump);
            this.panel2.Location = new System.Drawing.Point(768, 128);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(142, 173);
            this.panel2.TabIndex = 2;
            // 
            // btn_RDFaultLog
            // 
            this.btn_RDFaultLog.Location = new System.Drawing.Point(15, 49);
            this.btn_RDFaultLog.Name = "btn_RDFaultLog";
            this.btn_RDFaultLog.Size = new System.Drawing.Size(110, 23);
            this.btn_RDFaultLog.TabIndex = 1;
            this.btn_RDFaultLog.Text = "Read NV Fault Log";
            this.btn_RDFaultLog.UseVisualStyleBackColor = true;
            this.btn_RDFaultLog.Click += new System.EventHandler(this.btn_RDFaultLog_Click);
            // 
            // btn_ClearFaultLog
            // 
            this.btn_ClearFaultLog.Location = new System.Drawing.Point(15, 78);
            this.btn_ClearFaultLog.Name = "btn_ClearFaultLog";
            this.btn_ClearFaultLog.Size = new System.Drawing.Size(110, 23);
            this.btn_ClearFaultLog.TabIndex = 2;
            this.btn_ClearFaultLog.Text = "Clear NV Fault Log";
            this.btn_ClearFaultLog.UseVisualStyleBackColor = true;
            this.btn_ClearFaultLog.Click += new System.EventHandler(this.btn_ClearFaultLog_Click);
            // 
            // txt_LogCount
            // 
            this.txt_LogCount.Location = new System.Drawing.Point(15, 14);
            this.txt_LogCount.Name = "txt_LogCount";
            this.txt_LogCount.ReadOnly = true;
            this.txt_LogCount.Size = new System.Drawing.Size(110, 20);
            this.txt_LogCount.TabIndex = 0;
            this.txt_LogCount.TabStop = false;
            this.txt_LogCount.Text = "Log 0";
            // 
            // btn_ForceFaultLog
            // 
            this.btn_ForceFaultLog.Location = new System.Drawing.Point(15, 107);
            this.btn_ForceFaultLog.Name = "btn_ForceFaultLog";
            this.btn_ForceFaultLog.Size = new System.Drawing.Size(110, 23);
            this.btn_ForceFaultLog.TabIndex = 3;
            this.btn_ForceFaultLog.Text = "Force NV Fault Log";
            this.btn_ForceFaultLog.UseVisualStyleBackColor = true;
            this.btn_ForceFaultLog.Click += new System.EventHandler(this.btn_ForceFaultLog_Click);
            // 
            // btn_Dump
            // 
            this.btn_Dump.Location = new System.Drawing.Point(15, 136);
            this.btn_Dump.Name = "btn_Dump";
            this.btn_Dump.Size = new System.Drawing.Size(110, 23);
            this.btn_Dump.TabIndex = 4;
            this.btn_Dump.Text = "Dump to a File";
            this.btn_Dump.UseVisualStyleBackColor = true;
            this.btn_Dump.Click += new System.EventHandler(this.btn_Dump_Click);
            //
            // dgv_FaultLog
            //
            this.dgv_FaultLog.AllowUserToAddRows = false;
            this.dgv_FaultLog.AllowUserToDeleteRows = false;
            this.dgv_FaultLog.AllowUserToResizeColumns = false;
            this.dgv_FaultLog.AllowUserToResizeRows = false;
            dataGridViewCellStyle38.BackColor = System.Drawing.Color.PowderBlue;
            this.dgv_FaultLog.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle38;
            this.dgv_FaultLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_FaultLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle39;
            this.dgv_FaultLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_FaultLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FaultByte,
            this.FaultParameter,
            this.FaultHex,
            this.FaultDirect});
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle40.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle40.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_FaultLog.DefaultCellStyle = dataGridViewCellStyle40;
            this.dgv_FaultLog.Location = new System.Drawing.Point(147, 16);
            this.dgv_FaultLog.MultiSelect = false;
            this.dgv_FaultLog.Name = "dgv_FaultLog";
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle41.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle41.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_FaultLog.RowHeadersDefaultCellStyle = dataGridViewCellStyle41;
            this.dgv_FaultLog.RowHeadersVisible = false;
            this.dgv_FaultLog.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_FaultLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_FaultLog.Size = new System.Drawing.Size(576, 545);
            this.dgv_FaultLog.TabIndex = 0;
            this.dgv_FaultLog.TabStop = false;
            this.dgv_FaultLog.SelectionChanged += new System.EventHandler(this.dgv_FaultLog_SelectionChanged);
            //
            // FaultByte
            //
            this.FaultByte.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.FaultByte.HeaderText = "Byte";
            this.FaultByte.Name = "FaultByte";
            this.FaultByte.ReadOnly = true;
            this.FaultByte.Resizable = DataGridViewTriState.False;
            this.FaultByte.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.FaultByte.Width = 55;
            //
            // FaultParameter
            //
            this.FaultParameter.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.FaultParameter.HeaderText = "Parameter";
            this.FaultParameter.Name = "FaultParameter";
            this.FaultParameter.ReadOnly = true;
            this.FaultParameter.Resizable = DataGridViewTriState.False;
            this.FaultParameter.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.FaultParameter.Width = 300;
            //
            // FaultHex
            //
            this.FaultHex.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.FaultHex.HeaderText = "Hex";
            this.FaultHex.Name = "FaultHex";
            this.FaultHex.ReadOnly = true;
            this.FaultHex.Resizable = DataGridViewTriState.False;
            this.FaultHex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.FaultHex.Width = 60;
            //
            // FaultDirect
            //
            this.FaultDirect.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.FaultDirect.HeaderText = "Converted Value";
            this.FaultDirect.Name = "FaultDirect";
            this.FaultDirect.ReadOnly = true;
            this.FaultDirect.Resizable = DataGridViewTriState.False;
            this.FaultDirect.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // tabPage7
            //
            this.tabPage7.AutoScroll = true;
            this.tabPage7.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage7.Controls.Add(this.groupBox1);
            this.tabPage7.Controls.Add(this.btn_SoftReset);
            this.tabPage7.Controls.Add(this.lbl_50Note);
            this.tabPage7.Controls.Add(this.lbl_60Note);
            this.tabPage7.Controls.Add(this.lbl_B15Des);
            this.tabPage7.Controls.Add(this.lbl_B13Des);
            this.tabPage7.Controls.Add(this.lbl_B14Des);
            this.tabPage7.Controls.Add(this.lbl_B12Des);
            this.tabPage7.Controls.Add(this.lbl_B11Des);
            this.tabPage7.Controls.Add(this.lbl_B10Des);
            this.tabPage7.Controls.Add(this.lbl_B9Des);
            this.tabPage7.Controls.Add(this.lbl_B8Des);
            this.tabPage7.Controls.Add(this.lbl_B7Des);
            this.tabPage7.Controls.Add(this.lbl_B6Des);
            this.tabPage7.Controls.Add(this.lbl_B5Des);
            this.tabPage7.Controls.Add(this.lbl_B4Des);
            this.tabPage7.Controls.Add(this.lbl_B3Des);
            this.tabPage7.Controls.Add(this.lbl_B2Des);
            this.tabPage7.Controls.Add(this.lbl_B1Des);
            this.tabPage7.Controls.Add(this.lbl_B0Des);
            this.tabPage7.Controls.Add(this.label40);
            this.tabPage7.Controls.Add(this.lbl_B15);
            this.tabPage7.Controls.Add(this.lbl_B14);
            this.tabPage7.Controls.Add(this.lbl_B13);
            this.tabPage7.Controls.Add(this.lbl_B12);
            this.tabPage7.Controls.Add(this.lbl_B11);
            this.tabPage7.Controls.Add(this.lbl_B10);
            this.tabPage7.Controls.Add(this.lbl_B9);
            this.tabPage7.Controls.Add(this.lbl_B8);
            this.tabPage7.Controls.Add(this.lbl_B7);
            this.tabPage7.Controls.Add(this.lbl_B6);
            this.tabPage7.Controls.Add(this.lbl_B5);
            this.tabPage7.Controls.Add(this.lbl_B4);
            this.tabPage7.Controls.Add(this.lbl_B3);
            this.tabPage7.Controls.Add(this.lbl_B2);
            this.tabPage7.Controls.Add(this.lbl_B1);
            this.tabPage7.Controls.Add(this.lbl_B0);
            this.tabPage7.Controls.Add(this.label23);
            this.tabPage7.Controls.Add(this.label22);
            this.tabPage7.Controls.Add(this.cb_BitDes);
            this.tabPage7.Controls.Add(this.cb_SelectPage);
            this.tabPage7.Controls.Add(this.btn_RestoreFlash);
            this.tabPage7.Controls.Add(this.btn_SaveFlash);
            this.tabPage7.Controls.Add(this.btn_ReadAll);
            this.tabPage7.Controls.Add(this.dgv_Registers);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(1056, 572);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Registers";
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.btn_CalCRC);
            this.groupBox1.Controls.Add(this.btn_WriteCRC);
            this.groupBox1.Controls.Add(this.txt_MFR_DATE);
            this.groupBox1.Controls.Add(this.txt_CRC);
            this.groupBox1.Controls.Add(this.btn_ReadCRC);
            this.groupBox1.Location = new System.Drawing.Point(626, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(311, 107);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CRC Calculation";
            //
            // btn_CalCRC
            //
            this.btn_CalCRC.Location = new System.Drawing.Point(8, 20);
            this.btn_CalCRC.Name = "btn_CalCRC";
            this.btn_CalCRC.Size = new System.Drawing.Size(122, 23);
            this.btn_CalCRC.TabIndex = 0;
            this.btn_CalCRC.Text = "Calculate CRC";
            this.btn_CalCRC.UseVisualStyleBackColor = true;
            this.btn_CalCRC.Click += new System.EventHandler(this.btn_CalCRC_Click);
            //
            // btn_WriteCRC
            //
            this.btn_WriteCRC.Location = new System.Drawing.Point(6, 75);
            this.btn_WriteCRC.Name = "btn_WriteCRC";
            this.btn_WriteCRC.Size = new System.Drawing.Size(297, 23);
            this.btn_WriteCRC.TabIndex = 4;
            this.btn_WriteCRC.Text = "Calculate CRC && Write to MFR_DATE";
            this.btn_WriteCRC.UseVisualStyleBackColor = true;
            this.btn_WriteCRC.Click += new System.EventHandler(this.btn_WriteCRC_Click);
            //
            // txt_MFR_DATE
            //
            this.txt_MFR_DATE.Location = new System.Drawing.Point(147, 49);
            this.txt_MFR_DATE.Name = "txt_MFR_DATE";
            this.txt_MFR_DATE.ReadOnly = true;
            this.txt_MFR_DATE.Size = new System.Drawing.Size(156, 20);
            this.txt_MFR_DATE.TabIndex = 3;
            this.txt_MFR_DATE.TabStop = false;
            this.txt_MFR_DATE.Text = "----";
            this.txt_MFR_DATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txt_CRC
            //
            this.txt_CRC.Location = new System.Drawing.Point(8, 49);
            this.txt_CRC.Name = "txt_CRC";
            this.txt_CRC.ReadOnly = true;
            this.txt_CRC.Size = new System.Drawing.Size(122, 20);
            this.txt_CRC.TabIndex = 1;
            this.txt_CRC.TabStop = false;
            this.txt_CRC.Text = "----";
            this.txt_CRC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // btn_ReadCRC
            //
            this.btn_ReadCRC.Location = new System.Drawing.Point(147, 20);
            this.btn_ReadCRC.Name = "btn_ReadCRC";
            this.btn_ReadCRC.Size = new System.Drawing.Size(156, 23);
            this.btn_ReadCRC.TabIndex = 2;
            this.btn_ReadCRC.Text = "Read CRC from MFR_DATE";
            this.btn_ReadCRC.UseVisualStyleBackColor = true;
            this.btn_ReadCRC.Click += new System.EventHandler(this.btn_ReadCRC_Click);
            //
            // btn_SoftReset
            //
            this.btn_SoftReset.Location = new System.Drawing.Point(840, 50);
            this.btn_SoftReset.Name = "btn_SoftReset";
            this.btn_SoftReset.Size = new System.Drawing.Size(107, 23);
            this.btn_SoftReset.TabIndex = 5;
            this.btn_SoftReset.Text = "Soft Reset";
            this.btn_SoftReset.UseVisualStyleBackColor = true;
            this.btn_SoftReset.Click += new System.EventHandler(this.btn_SoftReset_Click);
            //
            // lbl_50Note
            //
            this.lbl_50Note.AutoSize = true;
            this.lbl_50Note.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_50Note.Location = new System.Drawing.Point(670, 319);
            this.lbl_50Note.Name = "lbl_50Note";
            this.lbl_50Note.Size = new System.Drawing.Size(215, 16);
            this.lbl_50Note.TabIndex = 16;
            this.lbl_50Note.Text = "ONLY AVAILABLE FOR MAX34450";
            this.lbl_50Note.Visible = false;
            //
            // lbl_60Note
            //
            this.lbl_60Note.AutoSize = true;
            this.lbl_60Note.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_60Note.Location = new System.Drawing.Point(670, 301);
            this.lbl_60Note.Name = "lbl_60Note";
            this.lbl_60Note.Size = new System.Drawing.Size(215, 16);
            this.lbl_60Note.TabIndex = 13;
            this.lbl_60Note.Text = "ONLY AVAILABLE FOR MAX34460";
            this.lbl_60Note.Visible = false;
            //
            // lbl_B15Des
            //
            this.lbl_B15Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B15Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B15Des.Location = new System.Drawing.Point(673, 539);
            this.lbl_B15Des.Name = "lbl_B15Des";
            this.lbl_B15Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B15Des.TabIndex = 43;
            this.lbl_B15Des.Text = "--";
            this.lbl_B15Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_B13Des
            //
            this.lbl_B13Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B13Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B13Des.Location = new System.Drawing.Point(673, 505);
            this.lbl_B13Des.Name = "lbl_B13Des";
            this.lbl_B13Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B13Des.TabIndex = 39;
            this.lbl_B13Des.Text = "--";
            this.lbl_B13Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_B14Des
            //
            this.lbl_B14Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B14Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B14Des.Location = new System.Drawing.Point(673, 522);
            this.lbl_B14Des.Name = "lbl_B14Des";
            this.lbl_B14Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B14Des.TabIndex = 41;
            this.lbl_B14Des.Text = "--";
            this.lbl_B14Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_B12Des
            //
            this.lbl_B12Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B12Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B12Des.Location = new System.Drawing.Point(673, 488);
            this.lbl_B12Des.Name = "lbl_B12Des";
            this.lbl_B12Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B12Des.TabIndex = 37;
            this.lbl_B12Des.Text = "--";
            this.lbl_B12Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_B11Des
            //
            this.lbl_B11Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B11Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B11Des.Location = new System.Drawing.Point(673, 471);
            this.lbl_B11Des.Name = "lbl_B11Des";
            this.lbl_B11Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B11Des.TabIndex = 35;
            this.lbl_B11Des.Text = "--";
            this.lbl_B11Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_B10Des
            //
            this.lbl_B10Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B10Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B10Des.Location = new System.Drawing.Point(673, 454);
            this.lbl_B10Des.Name = "lbl_B10Des";
            this.lbl_B10Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B10Des.TabIndex = 33;
            this.lbl_B10Des.Text = "--";
            this.lbl_B10Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_B9Des
            //
            this.lbl_B9Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B9Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B9Des.Location = new System.Drawing.Point(673, 437);
            this.lbl_B9Des.Name = "lbl_B9Des";
            this.lbl_B9Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B9Des.TabIndex = 31;
            this.lbl_B9Des.Text = "--";
            this.lbl_B9Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_B8Des
            //
            this.lbl_B8Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B8Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B8Des.Location = new System.Drawing.Point(673, 420);
            this.lbl_B8Des.Name = "lbl_B8Des";
            this.lbl_B8Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B8Des.TabIndex = 29;
            this.lbl_B8Des.Text = "--";
            this.lbl_B8Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_B7Des
            //
            this.lbl_B7Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B7Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B7Des.Location = new System.Drawing.Point(673, 403);
            this.lbl_B7Des.Name = "lbl_B7Des";
            this.lbl_B7Des.Size = new System.Drawing.Size(256, 17);
            this.lbl_B7Des.TabIndex = 27;
            this.lbl_B7Des.Text = "Reserved";
            this.lbl_B7Des.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_B6Des
            //
            this.lbl_B6Des.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_B6Des.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_B6Des.Location = new System.Drawing.Point(673, 386);
            this.lbl_B6Des.Name = "lbl_B6Des";
        }
    }
}
