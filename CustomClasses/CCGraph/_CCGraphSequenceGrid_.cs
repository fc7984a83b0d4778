/*
 * Shows a per-channel settings table beside a sequence graph as two stacked, borderless
 * DataGridView grids, only one of them visible at a time. The power-up grid has Channel, Global,
 * an optional Group, TOn Delay and TOn Max; the power-down grid has Channel, Global, an optional
 * Group and TOff Delay. The owning _CCGraphSequenceTimeBased passes itself to RegisterEvents, and
 * its mode, single-channel and refresh-all events then switch the visible grid and write formatted
 * values into cells. Each cell is addressed by channel number as row and a cellIndex_ field as
 * column. Column headers are drawn by OnPaint in the top margin band, and the Resize methods fit
 * the grids between the margins, spreading leftover pixels so columns and rows fill the area
 * exactly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace CustomClasses.CCGraph
{
    public class _CCGraphSequenceGrid_ : UserControl
    {
        /// <summary>
        /// This is the height of the band above the grids where OnPaint draws the header labels;
        /// graphGridBottomMargin is left free below the grids.
        /// </summary>
        const int graphGridTopMargin = 57;
        const int graphGridRightMargin = 0;
        const int graphGridBottomMargin = 25;

        /// <summary>
        /// This offset is added to a grid's location when it is built; DrawGridPowerUp sets it, and
        /// the Resize methods place the grids without it.
        /// </summary>
        private Point translate = new Point();

        CCDataGridView dataGridViewPowerUp;
        CCDataGridView dataGridViewPowerDown;

        DataGridViewColumn[] powerUpColumns;
        DataGridViewColumn[] powerDownColumns;
        public _CCGraphSequenceTimeBased parentControl;
        private _CCGraphSequenceTimeBased.eChannelMode channelMode;

        private Font headerFont;
        string[] powerUpHeaderLabels;
        string[] powerDownHeaderLabels;
        bool firstTime = true;

        bool hasGroupColumn = true;
        int numberOfChannels = -1;

        bool hasGroupColumnLast = true;
        int numberOfChannelsLast = 12;

        /// <summary>
        /// These are the column counts and indices for the layout with a Group column; the no-group
        /// layout uses Group -1, the delays at 2 and TOn Max at 3. TOff and TOn delay share an
        /// index because they sit in different grids.
        /// </summary>
        int numberOfPowerUpColumns = 5;
        int numberOfPowerDownColumns = 4;
        int cellIndex_Channel = 0;
        int cellIndex_Global = 1;
        int cellIndex_Group = 2;
        int cellIndex_TOffDelay = 3;
        int cellIndex_TOnDelay = 3;
        int cellIndex_TOnMax = 4;

        bool firstTimeChannels = true;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// InitializeStyle runs before InitializeComponent, so both grids and their column arrays
        /// exist before the Resize handler is attached. numberOfChannels must be at least one,
        /// since row heights are divided by it.
        /// </summary>
        public _CCGraphSequenceGrid_(int numberOfChannels, bool hasGroupColumn)
        {
            InitializeStyle(numberOfChannels, hasGroupColumn);

            InitializeComponent();

            headerFont = new Font("Arial Narrow", 8.25f, FontStyle.Bold);
        }


        /// <summary>
        /// Until this is called, the grids keep the initial values they were populated with.
        /// </summary>
        internal void RegisterEvents(_CCGraphSequenceTimeBased parentControl)
        {

            this.parentControl = parentControl;
            parentControl.AfterChannelChange += new _CCGraphSequenceTimeBased.AfterChannelChangeEventHandler(AfterChannelChangeEventHandler);
            parentControl.AfterChannelModeChange += new _CCGraphSequenceTimeBased.AfterChannelModeChangeEventHandler(AfterChannelModeChangeEventHandler);
            parentControl.AfterRefreshAll += new _CCGraphSequenceTimeBased.AfterRefreshAllEventHandler(AfterRefreshAllEventHandler);

        }

        private void AfterChannelChangeEventHandler(object sender, _CCGraphSequenceTimeBased.ChangeChangeArgs e)
        {

            // Only the changed timing value is rewritten, in the grid that shows it: TOff delay
            // lives in the power-down grid, while TOn delay and TOn max live in the power-up grid.
            // channelNumber is the row index, so it must be below numberOfChannels. Other change
            // kinds change nothing.
            switch(e.changed)
            {
            case _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOffDelay:
                dataGridViewPowerDown.Rows[e.channelSpecs.channelNumber].Cells[cellIndex_TOffDelay].Value = TranslateValueIntoTimeMsString(e.channelSpecs.tOffDelay);
                break;
            case _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOnDelay:
                dataGridViewPowerUp.Rows[e.channelSpecs.channelNumber].Cells[cellIndex_TOnDelay].Value = TranslateValueIntoTimeMsString(e.channelSpecs.tOnDelay);
                break;
            case _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOnMax:
                dataGridViewPowerUp.Rows[e.channelSpecs.channelNumber].Cells[cellIndex_TOnMax].Value = TranslateValueIntoTimeMsString(e.channelSpecs.tOnMax);
                break;

            }
        }

        /// <summary>
        /// Converts a count of 0.2 ms steps into text with at most one decimal: 500 gives "100mS",
        /// 7 gives "1.4mS" and 0 gives "0mS".
        /// </summary>
        private string TranslateValueIntoTimeMsString(int value)
        {
            float ms = value * 0.2f;

            return string.Format("{0:0.#}mS", ms);
        }

        private void AfterChannelModeChangeEventHandler(object sender, _CCGraphSequenceTimeBased.ChannelModeArgs e)
        {
            // The mode is kept for OnPaint, which picks the header labels from it; eTimeSlot shows
            // the same grid as eTimeBased_PowerUp. Invalidate repaints the header band with the
            // new labels.
            channelMode = e.channelMode;


            switch (e.channelMode)
            {
                case _CCGraphSequenceTimeBased.eChannelMode.eTimeSlot:
                case _CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerUp:
                    dataGridViewPowerUp.Visible = true;
                    dataGridViewPowerDown.Visible = false;
                    break;

                case _CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerDown:
                    dataGridViewPowerDown.Visible = true;
                    dataGridViewPowerUp.Visible = false;
                    break;
            }

            Invalidate();
        }

        private void AfterRefreshAllEventHandler(object sender, _CCGraphSequenceTimeBased.RefreshAllArgs e)
        { 


            // These two style objects are shared by every cell set below, so a disabled channel
            // shows gray text in every column of both grids.
            DataGridViewCellStyle enabledStyle = new DataGridViewCellStyle();
            enabledStyle.ForeColor = Color.Black;

            DataGridViewCellStyle disabledStyle = new DataGridViewCellStyle();
            disabledStyle.ForeColor = Color.LightGray;

            // Each listed channel rewrites its whole row in both grids, and channels absent from
            // the list keep their previous values.
            foreach (_CCGraphSequenceTimeBased.ChannelSpecs channel in e.channelSpecsList)
            {
                dataGridViewPowerUp.Rows[channel.channelNumber].Cells[cellIndex_Channel].Value = channel.channelName;
                dataGridViewPowerDown.Rows[channel.channelNumber].Cells[cellIndex_Channel].Value = channel.channelName;

                dataGridViewPowerUp.Rows[channel.channelNumber].Cells[cellIndex_Global].Value = channel.global;
                dataGridViewPowerDown.Rows[channel.channelNumber].Cells[cellIndex_Global].Value = channel.global;

                // Without a Group column cellIndex_Group is -1, so these writes must be skipped.
                if (hasGroupColumn)
                {
                    dataGridViewPowerUp.Rows[channel.channelNumber].Cells[cellIndex_Group].Value = channel.group;
                    dataGridViewPowerDown.Rows[channel.channelNumber].Cells[cellIndex_Group].Value = channel.group;
                }
                dataGridViewPowerDown.Rows[channel.channelNumber].Cells[cellIndex_TOffDelay].Value = TranslateValueIntoTimeMsString(channel.tOffDelay);
                dataGridViewPowerUp.Rows[channel.channelNumber].Cells[cellIndex_TOnDelay].Value = TranslateValueIntoTimeMsString(channel.tOnDelay);
                dataGridViewPowerUp.Rows[channel.channelNumber].Cells[cellIndex_TOnMax].Value = TranslateValueIntoTimeMsString(channel.tOnMax);


                dataGridViewPowerUp.Rows[channel.channelNumber].Cells[cellIndex_Channel].Style = channel.enable ? enabledStyle : disabledStyle;
                dataGridViewPowerUp.Rows[channel.channelNumber].Cells[cellIndex_Global].Style = channel.enable ? enabledStyle : disabledStyle;
                if (hasGroupColumn)
                {
                    dataGridViewPowerUp.Rows[channel.channelNumber].Cells[cellIndex_Group].Style = channel.enable ? enabledStyle : disabledStyle;
                }
                    dataGridViewPowerUp.Rows[channel.channelNumber].Cells[cellIndex_TOnDelay].Style = channel.enable ? enabledStyle : disabledStyle;
                    dataGridViewPowerUp.Rows[channel.channelNumber].Cells[cellIndex_TOnMax].Style = channel.enable ? enabledStyle : disabledStyle;


                    dataGridViewPowerDown.Rows[channel.channelNumber].Cells[cellIndex_Channel].Style = channel.enable ? enabledStyle : disabledStyle;
                    dataGridViewPowerDown.Rows[channel.channelNumber].Cells[cellIndex_Global].Style = channel.enable ? enabledStyle : disabledStyle;

                    if (hasGroupColumn)
                    {
                        dataGridViewPowerDown.Rows[channel.channelNumber].Cells[cellIndex_Group].Style = channel.enable ? enabledStyle : disabledStyle;
                    }
                    // cellIndex_TOnDelay equals cellIndex_TOffDelay in both layouts, so this
                    // styles the power-down delay column.
                    dataGridViewPowerDown.Rows[channel.channelNumber].Cells[cellIndex_TOnDelay].Style = channel.enable ? enabledStyle : disabledStyle;

            }

           
        }

        /// <summary>
        /// Users cannot add, delete or resize rows or columns, and with no headers or scroll bars
        /// every row must fit in the grid's height. The location and size set here hold only until
        /// a Resize method refits the grid.
        /// </summary>
        internal void InitPowerUpGrid(Rectangle channelRect)
        {
            dataGridViewPowerUp = new CCDataGridView();
            dataGridViewPowerUp.AllowUserToAddRows = false;
            dataGridViewPowerUp.AllowUserToDeleteRows = false;
            dataGridViewPowerUp.AllowUserToResizeColumns = false;
            dataGridViewPowerUp.AllowUserToResizeRows = false;

            dataGridViewPowerUp.Location = new Point(channelRect.Location.X + translate.X, channelRect.Location.Y + translate.Y);
            dataGridViewPowerUp.Size = channelRect.Size;
            dataGridViewPowerUp.MultiSelect = false;
            dataGridViewPowerUp.Name = "dataGridVie";
            dataGridViewPowerUp.RowHeadersVisible = false;
            dataGridViewPowerUp.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewPowerUp.ColumnHeadersVisible = false;
            dataGridViewPowerUp.ScrollBars = ScrollBars.None;
            dataGridViewPowerUp.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            
            dataGridViewPowerUp.BackgroundColor = Color.LightGray;
            dataGridViewPowerUp.ForeColor = Color.Black;
            dataGridViewPowerUp.GridColor = Color.LightGray;

            // The handler deselects the current cell on each change, so no row stays highlighted;
            // the power-down grid shares it.
            dataGridViewPowerUp.SelectionChanged += new EventHandler(dataGridViewPowerUp_SelectionChanged);

      
            dataGridViewPowerUp.BorderStyle = BorderStyle.None;

            PopulatePowerUpGrid(channelRect);

            this.Controls.Add(dataGridViewPowerUp);

        }




        /// <summary>
        /// Rebuilds columns and rows from the current layout fields, so powerUpColumns must already
        /// hold numberOfPowerUpColumns slots. Column 1 (Global) is a check box column and the rest
        /// are text. Sizes come from integer division of channelRect; for example, 300 pixels over
        /// 12 channels gives 25-pixel rows.
        /// </summary>
        private void PopulatePowerUpGrid(Rectangle channelRect)
        {

            int rowHeight = channelRect.Height / numberOfChannels;
            int columnWidth = channelRect.Width / numberOfPowerUpColumns;

            for (int i = 0; i < numberOfPowerUpColumns; i++)
            {
                DataGridViewColumn column = null;

                if (i == 1)
                {
                    column = new DataGridViewCheckBoxColumn();
                }
                else
                {
                    column = new DataGridViewTextBoxColumn();
                }

                column.HeaderText = "Channe";
                column.Name = "ChannelSeq";
                column.Resizable = DataGridViewTriState.False;
                
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Width = columnWidth;
                column.ReadOnly = true;



                // New column objects are made on every call, and Columns.Clear below drops the
                // previous set before AddRange adds these.
                powerUpColumns[i] = column;
            }

            dataGridViewPowerUp.Columns.Clear();
            dataGridViewPowerUp.Columns.AddRange(powerUpColumns);

            dataGridViewPowerUp.Rows.Clear();

            // Each row starts with "test" in the Channel cell, Global checked, "Primary" as Group
            // when that column exists and 100mS delays, until AfterRefreshAllEventHandler writes
            // the channel's data.
            for (int i = 0; i < numberOfChannels; i++)
            {
                dataGridViewPowerUp.Rows.Add(new object[] { "test" });
                dataGridViewPowerUp.Rows[i].Height = rowHeight;
                dataGridViewPowerUp.Rows[i].Cells[cellIndex_Global].Value = true;

                if (hasGroupColumn)
                {
                    dataGridViewPowerUp.Rows[i].Cells[cellIndex_Group].Value = "Primary";
                }
                dataGridViewPowerUp.Rows[i].Cells[cellIndex_TOnDelay].Value = "100mS";
                dataGridViewPowerUp.Rows[i].Cells[cellIndex_TOnMax].Value = "100mS";
            }


            dataGridViewPowerUp.Invalidate();
        }


        private void dataGridViewPowerUp_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dataGridView = (sender as DataGridView);

            if (dataGridView.CurrentCell != null)
            {
                dataGridView.CurrentCell.Selected = false;
            }
        }



        /// <summary>
        /// Builds the power-down grid with the same settings as the power-up grid.
        /// </summary>
        internal void InitPowerDownGrid(Rectangle channelRect)
        {
            dataGridViewPowerDown = new CCDataGridView();
            dataGridViewPowerDown.AllowUserToAddRows = false;
            dataGridViewPowerDown.AllowUserToDeleteRows = false;
            dataGridViewPowerDown.AllowUserToResizeColumns = false;
            dataGridViewPowerDown.AllowUserToResizeRows = false;
            dataGridViewPowerDown.Location = new Point(channelRect.Location.X + translate.X, channelRect.Location.Y + translate.Y);
            dataGridViewPowerDown.Size = channelRect.Size;
            dataGridViewPowerDown.MultiSelect = false;
            dataGridViewPowerDown.Name = "dataGridVie";
            dataGridViewPowerDown.RowHeadersVisible = false;
            dataGridViewPowerDown.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewPowerDown.ColumnHeadersVisible = false;
            dataGridViewPowerDown.ScrollBars = ScrollBars.None;
            dataGridViewPowerDown.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


            dataGridViewPowerDown.BackgroundColor = Color.LightGray;
            dataGridViewPowerDown.ForeColor = Color.Black;
            dataGridViewPowerDown.GridColor = Color.LightGray;
            dataGridViewPowerDown.BorderStyle = BorderStyle.None;

            dataGridViewPowerDown.SelectionChanged += new EventHandler(dataGridViewPowerUp_SelectionChanged);


            PopulatePowerDownGrid(channelRect);


            this.Controls.Add(dataGridViewPowerDown);

            dataGridViewPowerDown.Invalidate();
        }

        /// <summary>
        /// This works like PopulatePowerUpGrid, using powerDownColumns and a single TOff Delay
        /// column after Global and the optional Group.
        /// </summary>
        private void PopulatePowerDownGrid(Rectangle channelRect)
        {
            int rowHeight = channelRect.Height / numberOfChannels;
            int columnWidth = channelRect.Width / numberOfPowerDownColumns;

            for (int i = 0; i < numberOfPowerDownColumns; i++)
            {
                DataGridViewColumn column = null;

                if (i == 1)
                {
                    column = new DataGridViewCheckBoxColumn();
                }
                else
                {
                    column = new DataGridViewTextBoxColumn();
                }

                column.HeaderText = "Channe";
                column.Name = "ChannelSeq";
                column.Resizable = DataGridViewTriState.False;

                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Width = columnWidth;
                column.ReadOnly = true;



                powerDownColumns[i] = column;


            }

            dataGridViewPowerDown.Columns.Clear();
            dataGridViewPowerDown.Columns.AddRange(powerDownColumns);

            dataGridViewPowerDown.Rows.Clear();
            for (int i = 0; i < numberOfChannels; i++)
            {
                dataGridViewPowerDown.Rows.Add(new object[] { "test" });
                dataGridViewPowerDown.Rows[i].Height = rowHeight;
                dataGridViewPowerDown.Rows[i].Cells[cellIndex_Global].Value = true;
                if (hasGroupColumn)
                {
                    dataGridViewPowerDown.Rows[i].Cells[cellIndex_Group].Value = "Primary";
                }
                dataGridViewPowerDown.Rows[i].Cells[cellIndex_TOffDelay].Value = "100mS";

            }


        }


        #region OWNER DRAW
        /// <summary>
        /// Owner draw the grid on the power up mode screen
        /// </summary>
        internal void DrawGridPowerUp(Graphics graphics, Rectangle graphRect, _CCGraphSequenceTimeBased.ChannelManager channelManager)
        {
            // Later grid construction adds this origin to its location. The header height is what
            // the channel rows leave of graphRect; for example, 400 - 25 * 12 gives 100 pixels.
            translate = new Point(graphRect.X, graphRect.Y);

            float rowHeight = channelManager.channelHeight;

            Rectangle columnHeaderReact = new Rectangle(0, 0, graphRect.Width, (int)(graphRect.Height - (rowHeight * numberOfChannels)));
            DrawGridRowHeader(graphics, columnHeaderReact);


        }

        internal void DrawGridRowHeader(Graphics graphics, Rectangle graphRect)
        {

        }

        #endregion

        #region EVENTS

        private void _CCGraphSequenceGrid__Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refits both grids on demand, for example after InitializeStyle_Group or
        /// InitializeStyle_Channels, which size them from the full Bounds.
        /// </summary>
        public void ForceResize()
        {
            DataGridViewPowerUp_Resize();
            DataGridViewPowerDown_Resize();
        }
        /// <summary>
        /// Both grids are refitted, visible or not, so switching mode shows a grid that already
        /// fits.
        /// </summary>
        private void _CCGraphSequenceGrid__Resize(object sender, EventArgs e)
        {
            DataGridViewPowerUp_Resize();
            DataGridViewPowerDown_Resize();


        }

        public void DataGridViewPowerUp_Resize()
        {
            // For a control 300 wide and 402 high, the area is 300 by 402 - 57 - 25 = 320,
            // starting 57 pixels down.
            Rectangle graphRect = new Rectangle(0, graphGridTopMargin, Bounds.Width, Bounds.Height - graphGridTopMargin - graphGridBottomMargin);

            dataGridViewPowerUp.Location = graphRect.Location;
            dataGridViewPowerUp.Size = graphRect.Size;

            float rowHeightFloat = (float)graphRect.Height / (float)numberOfChannels;
            int rowHeight = (int)rowHeightFloat;



            // The last column takes the rest of the integer division: 403 pixels over 5 columns
            // gives four columns of 80 and a last one of 80 + 403 - 400 = 83.
            int columnWidth = graphRect.Width / numberOfPowerUpColumns;
            int runningWidthIndex = 0;

            for (int i = 0; i < numberOfPowerUpColumns; i++)
            {
                powerUpColumns[i].Width = columnWidth;
                runningWidthIndex += columnWidth;

            }
            powerUpColumns[numberOfPowerUpColumns - 1].Width = columnWidth + graphRect.Width - runningWidthIndex;


            // Rows start at the floored height, and each step adds or drops a pixel in extraHeight
            // by comparing the rows so far plus the remaining rows at the current height with the
            // target. runningWidthIndex holds the running row total here. For 100 pixels and 12
            // channels the rows come out 8, 9, 8, 9, 8, 9, 8, 9, 8, 8, 8, 8, which sum to 100.
            runningWidthIndex = 0;
            int extraHeight = 0;
            for (int i = 0; i < numberOfChannels; i++)
            {
                dataGridViewPowerUp.Rows[i].Height = rowHeight + extraHeight;
                runningWidthIndex += rowHeight + extraHeight;

                int height = runningWidthIndex + (numberOfChannels - (i+1) )* (rowHeight + extraHeight);

                if (height > graphRect.Height)
                {
                    extraHeight--;
                }

                if (height < graphRect.Height)
                {
                    extraHeight++;
                }

                if (height == graphRect.Height)
                {
                    extraHeight = 0;
                }
            }
            // The last row takes whatever the running total left of graphRect.Height, so the
            // rows fill it exactly. This needs numberOfChannels of at least one.
            dataGridViewPowerUp.Rows[numberOfChannels - 1].Height += graphRect.Height - runningWidthIndex;

            dataGridViewPowerUp.Invalidate();
        }

        /// <summary>
        /// This fits rows the same way as DataGridViewPowerUp_Resize, but the starting height is
        /// rounded rather than floored, so extraHeight can go negative to take pixels back.
        /// </summary>
        public void DataGridViewPowerDown_Resize()
        {

            Rectangle graphRect = new Rectangle(0, graphGridTopMargin, Bounds.Width, Bounds.Height - graphGridTopMargin - graphGridBottomMargin);

            dataGridViewPowerDown.Location = graphRect.Location;
            dataGridViewPowerDown.Size = graphRect.Size;

            float rowHeightFloat = (float)graphRect.Height / (float)numberOfChannels;
            int columnWidth = graphRect.Width / numberOfPowerDownColumns;
            double heightCeil = Math.Ceiling(rowHeightFloat);
            double heightFloor = Math.Floor(rowHeightFloat);
            double heightRound = Math.Round(rowHeightFloat);
            int extraSpace = 0;

            if (heightRound == heightFloor)
            {
                extraSpace = 1;
            }

            if (heightRound == heightCeil)
            {
                extraSpace = -1;
            }

            // Math.Round rounds a half to the even neighbour, so 12.5 gives 12 and 13.5 gives 14.
            int rowHeight = (int)Math.Round(rowHeightFloat);


            int runningWidthIndex = 0;
            for (int i = 0; i < numberOfPowerDownColumns; i++)
            {
                powerDownColumns[i].Width = columnWidth;
                runningWidthIndex += columnWidth;
            }
            powerDownColumns[numberOfPowerDownColumns - 1].Width = columnWidth + graphRect.Width - runningWidthIndex;


            runningWidthIndex = 0;

            // For 70 pixels and 6 channels, 11.67 rounds to 12 and the loop yields 12, 11, 12, 11,
            // 12, 12, which sum to 70.
            int extraHeight = 0;

            for (int i = 0; i < numberOfChannels; i++)
            {
                dataGridViewPowerDown.Rows[i].Height = rowHeight + extraHeight;
                runningWidthIndex += rowHeight + extraHeight;

                int height = runningWidthIndex + ( numberOfChannels -(i+1) ) * (rowHeight + extraHeight);

                if (height > graphRect.Height)
                {
                    extraHeight--;
                }

                if (height < graphRect.Height)
                {
                    extraHeight++;
                }

                if (height == graphRect.Height)
                {
                    extraHeight = 0;
                }

            }

            // The last row takes whatever the running total left of graphRect.Height.
            dataGridViewPowerDown.Rows[numberOfChannels - 1].Height += graphRect.Height - runningWidthIndex;


            dataGridViewPowerDown.Invalidate();
                
        }

        #endregion


        /// <summary>
        /// Draws the header labels the grids hide. Power-up and time-slot modes use the power-up
        /// labels and column count, and any other mode uses the power-down ones.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;

            Rectangle drawRect = new Rectangle(0, 0, Bounds.Width, graphGridTopMargin);

            Brush backBrush = new SolidBrush( Color.FromArgb(240, 240, 240));
            graphics.FillRectangle(backBrush, drawRect);



            Rectangle cellRect;
            bool isUp = false;
            int columns = numberOfPowerDownColumns;

            if (channelMode == _CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerUp || channelMode == _CCGraphSequenceTimeBased.eChannelMode.eTimeSlot)
            {
                isUp = true;
                columns = numberOfPowerUpColumns;
            }



            SolidBrush greenBrush = new SolidBrush(Color.Green);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush redBrush = new SolidBrush(Color.Red);


            using (Pen darkGrayPen = new Pen(Color.DarkGray))
            {

                // Header cells advance by the unrounded width and are truncated when drawn, and
                // the last cell takes the rest less one pixel. For example, 403 over 5 starts the
                // cells at 0, 80, 161, 241 and 322, and the last is 403 - 320 - 1 = 82 wide.
                float cellWidthFloat = (float)drawRect.Width / columns;

                float xStart = drawRect.X;

                for (int i = 0; i < columns; i++)
                {

                    int cellWidth = (int)cellWidthFloat;
                    if (i == (columns - 1))
                    {
                        cellWidth = drawRect.Width - ((int)cellWidthFloat * (columns - 1)) - 1;
                    }

                    // Text starts 20 pixels below the top and is vertically centred in a box as
                    // tall as the margin.
                    cellRect = new Rectangle((int)xStart, drawRect.Y + 20, cellWidth, (drawRect.Height) - 1);

                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Near;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    Brush drawBrush = blackBrush;
                    // In power-up, TOn Delay is drawn green and TOn Max red; in power-down, TOff
                    // Delay is green, and all other labels are black. The label array needs at
                    // least the given number of columns, which both InitializeStyle methods keep
                    // in step.
                    if (isUp)
                    {
                        if (i == cellIndex_TOnDelay)
                        {
                            drawBrush = greenBrush;
                        }

                        if (i == cellIndex_TOnMax)
                        {
                            drawBrush = redBrush;
                        }

                        graphics.DrawString(powerUpHeaderLabels[i], headerFont, drawBrush, cellRect, stringFormat);
                    }

                    else
                    {

                        if (i == cellIndex_TOffDelay)
                        {
                            drawBrush = greenBrush;
                        }

                        graphics.DrawString(powerDownHeaderLabels[i], headerFont, drawBrush, cellRect, stringFormat);
                    }

                    stringFormat.Dispose();
                    xStart += cellWidthFloat;
                }

            }
            backBrush.Dispose();
            greenBrush.Dispose();
            blackBrush.Dispose();
            redBrush.Dispose();
        }




        /// <summary>
        /// The group branch sets only the labels and keeps the field initializers' 5/4 column
        /// counts and indices, which hold on a fresh instance. Both grids are built from the Bounds
        /// the control has before it is placed, and the Resize methods refit them afterwards.
        /// </summary>
        internal void InitializeStyle(int numberOfChannels, bool hasGroupColumn)
        {
            this.hasGroupColumn = hasGroupColumn;
            this.numberOfChannels = numberOfChannels;


            if (hasGroupColumn)
            {

                powerUpHeaderLabels         = new string[] { "Channel", "Global", "Group", "TOn Delay", "TOn Max" };
                powerDownHeaderLabels       = new string[] { "Channel", "Global", "Group", "TOff Delay" };
            }
            else
            {
                cellIndex_Channel = 0;
                cellIndex_Global = 1;
                cellIndex_Group = -1;
                cellIndex_TOffDelay = 2;
                cellIndex_TOnDelay = 2;
                cellIndex_TOnMax = 3;

                numberOfPowerUpColumns      = 4;
                numberOfPowerDownColumns    = 3;

                powerUpHeaderLabels           = new string[] { "Channel", "Global", "TOn Delay", "TOn Max" };
                powerDownHeaderLabels         = new string[] { "Channel", "Global", "TOff Delay" };

            }


            powerUpColumns   = new DataGridViewColumn[numberOfPowerUpColumns];
            powerDownColumns = new DataGridViewColumn[numberOfPowerDownColumns];

            InitPowerUpGrid(this.Bounds);
            InitPowerDownGrid(this.Bounds);

            // The power-up grid stays visible until AfterChannelModeChangeEventHandler selects a
            // power-down mode.
            dataGridViewPowerUp.Visible = true;
            dataGridViewPowerDown.Visible = false;
        }


        /// <summary>
        /// Switches between the layouts with and without a Group column. The first call always runs
        /// because firstTime starts true, and a later call with an unchanged setting returns at
        /// once. Rebuilding refills each row with its initial values, so channel data shows again
        /// only after the next refresh-all event. Sizes come from the full Bounds until ForceResize
        /// or a resize refits the grids.
        /// </summary>
        internal void InitializeStyle_Group(bool hasGroupColumn)
        {

            if (hasGroupColumn == this.hasGroupColumn && !firstTime)
                return;

            firstTime = false;

            this.hasGroupColumn = hasGroupColumn;

            if (hasGroupColumn)
            {
                powerUpHeaderLabels = new string[] { "Channel", "Global", "Group", "TOn Delay", "TOn Max" };
                powerDownHeaderLabels = new string[] { "Channel", "Global", "Group", "TOff Delay" };

                cellIndex_Channel = 0;
                cellIndex_Global = 1;
                cellIndex_Group = 2;
                cellIndex_TOffDelay = 3;
                cellIndex_TOnDelay = 3;
                cellIndex_TOnMax = 4;

                numberOfPowerUpColumns = 5;
                numberOfPowerDownColumns = 4;
            }
            else
            {
                cellIndex_Channel = 0;
                cellIndex_Global = 1;
                cellIndex_Group = -1;
                cellIndex_TOffDelay = 2;
                cellIndex_TOnDelay = 2;
                cellIndex_TOnMax = 3;

                numberOfPowerUpColumns = 4;
                numberOfPowerDownColumns = 3;

                powerUpHeaderLabels = new string[] { "Channel", "Global", "TOn Delay", "TOn Max" };
                powerDownHeaderLabels = new string[] { "Channel", "Global", "TOff Delay" };
            }


            powerUpColumns = new DataGridViewColumn[numberOfPowerUpColumns];
            powerDownColumns = new DataGridViewColumn[numberOfPowerDownColumns];

            PopulatePowerUpGrid(this.Bounds);
            PopulatePowerDownGrid(this.Bounds);

        }


        /// <summary>
        /// This follows the same skip rule with its own flag. The column arrays keep their length
        /// but get new columns, and the row count follows the new channel count, so later channel
        /// numbers must stay below it.
        /// </summary>
        internal void InitializeStyle_Channels(int numberOfChannels)
        {
            if (this.numberOfChannels == numberOfChannels && !firstTimeChannels)
                return;

            firstTimeChannels = false;

            this.numberOfChannels = numberOfChannels;
            PopulatePowerUpGrid(this.Bounds);
            PopulatePowerDownGrid(this.Bounds);
        }


        #region control init

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // headerFont, created in the constructor, is disposed here along with the designer
            // components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                headerFont.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // _CCGraphSequenceGrid_
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "_CCGraphSequenceGrid_";
            this.Load += new System.EventHandler(this._CCGraphSequenceGrid__Load);
            this.Resize += new System.EventHandler(this._CCGraphSequenceGrid__Resize);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
