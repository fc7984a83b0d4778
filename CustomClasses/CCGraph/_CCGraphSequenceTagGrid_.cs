/*
 * Shows a per-channel settings table beside a sequence graph. Two read-only grids, one for
 * power-up and one for power-down timing, occupy the same place, and only the grid matching the
 * channel mode is visible. RegisterEvents subscribes to the parent control, whose events write
 * channel values into cells by channel number and switch the visible grid. hasGroupColumn decides
 * the column layout, shifting the cellIndex_ fields and the column counts, and numberOfChannels
 * decides the row count; InitializeStyle_Group and InitializeStyle_Channels rebuild both grids
 * when either changes. OnPaint draws the column headings in a strip above the grids, and the
 * resize methods fit the grids below it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CustomClasses
{
    namespace CCGraph
    {
        public partial class _CCGraphSequenceTagGrid_ : UserControl
        {
            /// <summary>
            /// Height of the heading strip that OnPaint fills; the resize methods place the grids
            /// just below it.
            /// </summary>
            private const int graphGridTopMargin = 57;
            private const int graphGridRightMargin = 0;
            /// <summary>
            /// Band left empty beneath the grids.
            /// </summary>
            private const int graphGridBottomMargin = 25;
            /// <summary>
            /// Offset recorded by DrawGridPowerUp and added to the grid locations by the Init
            /// methods. It stays (0,0) until then, and the resize methods place the grids without
            /// it.
            /// </summary>
            Point translate;
            CCDataGridView dataGridViewPowerUp;
            CCDataGridView dataGridViewPowerDown;
            /// <summary>
            /// Column objects that the resize methods reach to set widths; they are replaced
            /// whenever the column count changes.
            /// </summary>
            DataGridViewColumn[] powerUpColumns;
            DataGridViewColumn[] powerDownColumns;

            public _CCGraphSequenceTagTimeBased parentControl;
            /// <summary>
            /// Last mode received from the parent. OnPaint uses the power-up headings for eTimeSlot
            /// and eTimeBased_PowerUp and the power-down headings otherwise.
            /// </summary>
            _CCGraphSequenceTagTimeBased.eChannelMode channelMode;
            Font headerFont;
            string[] powerUpHeaderLabels;
            string[] powerDownHeaderLabels;
            /// <summary>
            /// Forces the first InitializeStyle_Group call to rebuild even when the setting matches
            /// the default.
            /// </summary>
            private Boolean firstTime = true;
            /// <summary>
            /// Default layout includes the group column; InitializeStyle reads this value before
            /// any caller can change it.
            /// </summary>
            private Boolean hasGroupColumn = true;
            /// <summary>
            /// Row count for both grids; Populate and the resize methods divide the available
            /// height by it.
            /// </summary>
            private int numberOfChannels = 12;

            private Boolean hasGroupColumnLast = true;
            private int numberOfChannelsLast = 12;

            /// <summary>
            /// Column counts for the default layout with the group column; the layout without it
            /// uses 4 and 3.
            /// </summary>
            private int numberOfPowerUpColumns = 5;
            private int numberOfPowerDownColumns = 4;
            /// <summary>
            /// Cell positions within a row. TOffDelay, used in the power-down grid, and TOnDelay,
            /// used in the power-up grid, share position 3 because they live in different grids.
            /// Without the group column every timing cell moves one place left and Group becomes
            /// -1.
            /// </summary>
            private int cellIndex_Channel = 0;
            private int cellIndex_Global = 1;
            private int cellIndex_Group = 2;
            private int cellIndex_TOffDelay = 3;
            private int cellIndex_TOnDelay = 3;
            private int cellIndex_TOnMax = 4;

            public _CCGraphSequenceTagGrid_()
            {
                // InitializeStyle creates both grids and their columns. The resize methods index
                // into these, so the grids must exist before any resize reaches them.
                InitializeStyle();
                InitializeComponent();
                // Bold narrow font that OnPaint uses for the column headings.
                headerFont = new Font("Arial Narrow", 8.25f, FontStyle.Bold);
            }
            internal void RegisterEvents(_CCGraphSequenceTagTimeBased parentControl)
            {
                //=========================================================================================================
                //Here: Register To ParentControl
                //=========================================================================================================
                this.parentControl = parentControl;
                // Each call adds subscriptions, so calling RegisterEvents twice runs every handler
                // twice.
                parentControl.AfterChannelChange += new _CCGraphSequenceTagTimeBased.AfterChannelChangeEventHandler(AfterChannelChangeEventHandler);
                parentControl.AfterChannelModeChange += new _CCGraphSequenceTagTimeBased.AfterChannelModeChangeEventHandler(AfterChannelModeChangeEventHandler);
                parentControl.AfterRefreshAll += new _CCGraphSequenceTagTimeBased.AfterRefreshAllEventHandler(AfterRefreshAllEventHandler);
            }

            private void AfterChannelChangeEventHandler(object sender, _CCGraphSequenceTagTimeBased.ChangeChangeArgs e)
            {
                // Each change updates the one cell that e.changed names, in the grid that owns
                // that timing. channelNumber is used directly as the row index, so it must be
                // below numberOfChannels; any other change kind is ignored.
                switch (e.changed)
                {
                    case _CCGraphSequenceTagTimeBased.eChannelSpecChange.eChange_tOffDelay:
                        dataGridViewPowerDown.Rows[e.channelSpecs.channelNumber].Cells[cellIndex_TOffDelay].Value = TranslateValueIntoTimeMsString(e.channelSpecs.tOffDelay);
                        break;
                    case _CCGraphSequenceTagTimeBased.eChannelSpecChange.eChange_tOnDelay:
                        dataGridViewPowerUp.Rows[e.channelSpecs.channelNumber].Cells[cellIndex_TOnDelay].Value = TranslateValueIntoTimeMsString(e.channelSpecs.tOnDelay);
                        break;
                    case _CCGraphSequenceTagTimeBased.eChannelSpecChange.eChange_tOnMax:
                        dataGridViewPowerUp.Rows[e.channelSpecs.channelNumber].Cells[cellIndex_TOnMax].Value = TranslateValueIntoTimeMsString(e.channelSpecs.tOnMax);
                        break;
                }
            }
            private string TranslateValueIntoTimeMsString(decimal value)
            {
                // The custom format 0.# keeps at most one decimal: 12.34 becomes 12.3mS and 100
                // becomes 100mS.
                return String.Format("{0:0.#}mS", value);
            }

            private void AfterChannelModeChangeEventHandler(object sender, _CCGraphSequenceTagTimeBased.ChannelModeArgs e)
            {
                // Stored for OnPaint, which redraws the headings after the Invalidate below; a
                // mode not listed leaves the grid visibility unchanged.
                channelMode = e.channelMode;
                switch (e.channelMode)
                {
                    case _CCGraphSequenceTagTimeBased.eChannelMode.eTimeSlot:
                    case _CCGraphSequenceTagTimeBased.eChannelMode.eTimeBased_PowerUp:
                        // eTimeSlot shares the power-up grid.
                        dataGridViewPowerUp.Visible = true;
                        dataGridViewPowerDown.Visible = false;
                        break;
                    case _CCGraphSequenceTagTimeBased.eChannelMode.eTimeBased_PowerDown:
                        dataGridViewPowerDown.Visible = true;
                        dataGridViewPowerUp.Visible = false;
                        break;

                }
                this.Invalidate();
            }

            /// <summary>
            /// Rewrites every listed channel in both grids; channels absent from the list keep
            /// their previous cells.
            /// </summary>
            private void AfterRefreshAllEventHandler(object sender, _CCGraphSequenceTagTimeBased.RefreshAllArgs e)
            {
                // Two shared styles: black text for enabled channels and light gray for disabled
                // ones.
                DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
                cellStyle1.ForeColor = Color.Black;
                DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();
                cellStyle2.ForeColor = Color.LightGray;
                foreach (var itm in e.channelSpecsList)
                {
                    // Channel name and Global flag go into both grids, since both show them.
                    dataGridViewPowerUp.Rows[itm.channelNumber].Cells[cellIndex_Channel].Value = itm.pinName;
                    dataGridViewPowerDown.Rows[itm.channelNumber].Cells[cellIndex_Channel].Value = itm.pinName;

                    dataGridViewPowerUp.Rows[itm.channelNumber].Cells[cellIndex_Global].Value = itm.global;
                    dataGridViewPowerDown.Rows[itm.channelNumber].Cells[cellIndex_Global].Value = itm.global;

                    // The Group cell exists only in the group layout; without it cellIndex_Group
                    // is -1.
                    if (hasGroupColumn)
                    {
                        dataGridViewPowerUp.Rows[itm.channelNumber].Cells[cellIndex_Group].Value = itm.group;
                        dataGridViewPowerDown.Rows[itm.channelNumber].Cells[cellIndex_Group].Value = itm.group;
                    }

                    // Each grid gets its own timing: TOff Delay in the power-down grid, and TOn
                    // Delay and TOn Max in the power-up grid.
                    dataGridViewPowerDown.Rows[itm.channelNumber].Cells[cellIndex_TOffDelay].Value = TranslateValueIntoTimeMsString(itm.tOffDelay);
                    dataGridViewPowerUp.Rows[itm.channelNumber].Cells[cellIndex_TOnDelay].Value = TranslateValueIntoTimeMsString(itm.tOnDelay);
                    dataGridViewPowerUp.Rows[itm.channelNumber].Cells[cellIndex_TOnMax].Value = TranslateValueIntoTimeMsString(itm.tOnMax);

                    //if enable = false gray out


                    dataGridViewPowerUp.Rows[itm.channelNumber].Cells[cellIndex_Channel].Style = (itm.enable) ? cellStyle1 : cellStyle2;

                    if (hasGroupColumn)
                    {
                        dataGridViewPowerUp.Rows[itm.channelNumber].Cells[cellIndex_Group].Style = (itm.enable) ? cellStyle1 : cellStyle2;
                    }
                    dataGridViewPowerUp.Rows[itm.channelNumber].Cells[cellIndex_TOnDelay].Style = (itm.enable) ? cellStyle1 : cellStyle2;
                    dataGridViewPowerUp.Rows[itm.channelNumber].Cells[cellIndex_TOnMax].Style = (itm.enable) ? cellStyle1 : cellStyle2;

                    // Power-down rows style Channel, Global, Group and, through
                    // cellIndex_TOnDelay, which holds the same position as cellIndex_TOffDelay,
                    // the TOff cell. The power-up rows above style every cell except Global.
                    dataGridViewPowerDown.Rows[itm.channelNumber].Cells[cellIndex_Channel].Style = (itm.enable) ? cellStyle1 : cellStyle2;
                    dataGridViewPowerDown.Rows[itm.channelNumber].Cells[cellIndex_Global].Style = (itm.enable) ? cellStyle1 : cellStyle2;
                    if (hasGroupColumn)
                    {
                        dataGridViewPowerDown.Rows[itm.channelNumber].Cells[cellIndex_Group].Style = (itm.enable) ? cellStyle1 : cellStyle2;
                    }
                    dataGridViewPowerDown.Rows[itm.channelNumber].Cells[cellIndex_TOnDelay].Style = (itm.enable) ? cellStyle1 : cellStyle2;
                }
            }
            internal void InitPowerUpGrid(Rectangle channelRect)
            {
                dataGridViewPowerUp = new CCDataGridView();
                // The grid is display-only: users cannot add, delete or resize rows or columns,
                // and there are no row or column headers and no scroll bars.
                dataGridViewPowerUp.AllowUserToAddRows = false;
                dataGridViewPowerUp.AllowUserToDeleteRows = false;
                dataGridViewPowerUp.AllowUserToResizeColumns = false;
                dataGridViewPowerUp.AllowUserToResizeRows = false;
                // Placed at channelRect shifted by translate.
                dataGridViewPowerUp.Location = Point.Add(channelRect.Location, new Size(translate));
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
                // Selection highlights are cleared as they appear; see
                // dataGridViewPowerUp_SelectionChanged.
                dataGridViewPowerUp.SelectionChanged += new EventHandler(dataGridViewPowerUp_SelectionChanged);
                dataGridViewPowerUp.BorderStyle = BorderStyle.None;
                // Columns and rows are built before the grid joins Controls.
                PopulatePowerUpGrid(channelRect);
                Controls.Add(dataGridViewPowerUp);
            }
            private void PopulatePowerUpGrid(Rectangle channelRect)
            {
                // Integer division: 300 pixels over 12 channels gives 25-pixel rows, and any
                // remainder is left over. The resize methods later give the remainder to the rows.
                int rowHeight = channelRect.Height / numberOfChannels;
                int columnWidth = channelRect.Width / numberOfPowerUpColumns;
                for (int i = 0; i < numberOfPowerUpColumns; i++)
                {
                    DataGridViewColumn dataGridViewColumn = null;
                    // Column 1 is Global in both layouts, shown as a check box; every other column
                    // is text.
                    if (i == 1)
                    {
                        dataGridViewColumn = new DataGridViewCheckBoxColumn();
                    }
                    else
                    {
                        dataGridViewColumn = new DataGridViewTextBoxColumn();
                    }
                    // Column headers are hidden, so this text never shows; OnPaint draws the
                    // headings instead.
                    dataGridViewColumn.HeaderText = "Channe";
                    dataGridViewColumn.Name = "ChannelSeq";
                    dataGridViewColumn.Resizable = DataGridViewTriState.False;
                    dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridViewColumn.Width = columnWidth;
                    dataGridViewColumn.ReadOnly = true;
                    // powerUpColumns must already have numberOfPowerUpColumns slots;
                    // InitializeStyle and InitializeStyle_Group size it before calling here.
                    powerUpColumns[i] = dataGridViewColumn;
                }
                // Clearing first lets a rebuild after a layout change replace the old column set
                // instead of adding to it.
                dataGridViewPowerUp.Columns.Clear();
                dataGridViewPowerUp.Columns.AddRange(powerUpColumns);

                //=========================================================================================================
                dataGridViewPowerUp.Rows.Clear();
                // One row per channel. The value given to Rows.Add lands in the Channel column
                // until AfterRefreshAll writes the pin name. Defaults: Global checked, Group
                // "Primary", both timings 100mS.
                for (int i = 0; i < numberOfChannels; i++)
                {
                    dataGridViewPowerUp.Rows.Add("test");
                    dataGridViewPowerUp.Rows[i].Height = rowHeight;
                    dataGridViewPowerUp.Rows[i].Cells[cellIndex_Global].Value = true;
                    if (hasGroupColumn)
                        dataGridViewPowerUp.Rows[i].Cells[cellIndex_Group].Value = "Primary";
                    dataGridViewPowerUp.Rows[i].Cells[cellIndex_TOnDelay].Value = "100mS";
                    dataGridViewPowerUp.Rows[i].Cells[cellIndex_TOnMax].Value = "100mS";
                }
                dataGridViewPowerUp.Invalidate();
            }

            private void dataGridViewPowerUp_SelectionChanged(object sender, EventArgs e)
            {
                // Unselects the current cell on every selection change, so clicks leave no
                // highlight; the power-down grid shares this handler.
                DataGridView dataGridView = (sender as DataGridView);
                if (dataGridView != null && dataGridView.CurrentCell != null)
                    dataGridView.CurrentCell.Selected = false;
            }

            internal void InitPowerDownGrid(Rectangle channelRect)
            {
                // Same setup as InitPowerUpGrid, for the power-down grid.
                dataGridViewPowerDown = new CCDataGridView();
                dataGridViewPowerDown.AllowUserToAddRows = false;
                dataGridViewPowerDown.AllowUserToDeleteRows = false;
                dataGridViewPowerDown.AllowUserToResizeColumns = false;
                dataGridViewPowerDown.AllowUserToResizeRows = false;
                dataGridViewPowerDown.Location = Point.Add(channelRect.Location, new Size(translate));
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
                Controls.Add(dataGridViewPowerDown);
                dataGridViewPowerDown.Invalidate();
            }
            private void PopulatePowerDownGrid(Rectangle channelRect)
            {
                int rowHeight = channelRect.Height / numberOfChannels;
                int columnWidth = channelRect.Width / numberOfPowerDownColumns;
                // Same column build as PopulatePowerUpGrid, using numberOfPowerDownColumns.
                for (int i = 0; i < numberOfPowerDownColumns; i++)
                {
                    DataGridViewColumn dataGridViewColumn = null;
                    if (i == 1)
                    {
                        dataGridViewColumn = new DataGridViewCheckBoxColumn();
                    }
                    else
                    {
                        dataGridViewColumn = new DataGridViewTextBoxColumn();
                    }
                    dataGridViewColumn.HeaderText = "Channe";
                    dataGridViewColumn.Name = "ChannelSeq";
                    dataGridViewColumn.Resizable = DataGridViewTriState.False;
                    dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridViewColumn.Width = columnWidth;
                    dataGridViewColumn.ReadOnly = true;
                    powerDownColumns[i] = dataGridViewColumn;
                }
                dataGridViewPowerDown.Columns.Clear();
                dataGridViewPowerDown.Columns.AddRange(powerDownColumns);

                //=========================================================================================================
                dataGridViewPowerDown.Rows.Clear();
                for (int i = 0; i < numberOfChannels; i++)
                {
                    dataGridViewPowerDown.Rows.Add("test");
                    dataGridViewPowerDown.Rows[i].Height = rowHeight;
                    dataGridViewPowerDown.Rows[i].Cells[cellIndex_Global].Value = true;
                    if (hasGroupColumn)
                        dataGridViewPowerDown.Rows[i].Cells[cellIndex_Group].Value = "Primary";
                    // Power-down rows carry only the TOff timing.
                    dataGridViewPowerDown.Rows[i].Cells[cellIndex_TOffDelay].Value = "100mS";
                }
            }
            internal void DrawGridPowerUp(Graphics graphics, Rectangle graphRect, _CCGraphSequenceTagTimeBased.ChannelManager channelManager)
            {
                // Records the graph origin in translate for later Init calls.
                translate = new Point(graphRect.X, graphRect.Y);
                float channelHeight = channelManager.channelHeight;
                // Header height is whatever graphRect leaves above numberOfChannels rows of
                // channelHeight: 400 pixels with 12 rows of 30 leaves 40.
                Rectangle headerRect = new Rectangle(0, 0, graphRect.Width, (int)(graphRect.Height - (channelHeight * numberOfChannels)));
                DrawGridRowHeader(graphics, headerRect);
            }

            internal void DrawGridRowHeader(Graphics graphics, Rectangle graphRect)
            {

            }

            private void _CCGraphSequenceGrid__Load(object sender, EventArgs e)
            {

            }

            private void _CCGraphSequenceGrid__Resize(object sender, EventArgs e)
            {
                //Resize the datagrid based on the number of channels, the total area and the margins
                DataGridViewPowerUp_Resize();
                DataGridViewPowerDown_Resize();

            }
            /// <summary>
            /// Same fit as the Resize handler, callable directly. The Populate methods size rows
            /// and columns from the full Bounds, and this fit moves them back into the area under
            /// the heading strip.
            /// </summary>
            public void ForceResize()
            {
                DataGridViewPowerUp_Resize();
                DataGridViewPowerDown_Resize();
            }
            public void DataGridViewPowerUp_Resize()
            {
                // Full-width area between the heading strip and the bottom margin: a 500x400
                // control gives 500x318 at (0,57).
                Rectangle notes_container = new Rectangle(0, graphGridTopMargin, this.Bounds.Width, this.Bounds.Height - graphGridTopMargin - graphGridBottomMargin);

                dataGridViewPowerUp.Location = notes_container.Location;
                dataGridViewPowerUp.Size = notes_container.Size;
                // Base row height is truncated: 318 over 12 gives 26.
                float rowHeightFloat = (float)notes_container.Height / numberOfChannels;
                int rowHeightInt = (int)rowHeightFloat;

                // Equal integer widths, with the remainder added to the last column: 500 over 5
                // gives five columns of 100, and 502 would make the last column 102.
                int columnWidth = notes_container.Width / numberOfPowerUpColumns;
                int totalWidth = 0;
                for (int i = 0; i < numberOfPowerUpColumns; i++)
                {
                    powerUpColumns[i].Width = columnWidth;
                    totalWidth += columnWidth;
                }
                powerUpColumns[numberOfPowerUpColumns - 1].Width = columnWidth + (notes_container.Width - totalWidth);


                int totalToHeight = 0;
                int buffer_size = 0;
                // The adjustment grows by one while the projected total (rows set so far plus the
                // remaining rows at the current height) falls short, shrinks by one while it
                // overshoots, and returns to zero on an exact fit. With 318 over 12 rows at 26,
                // the rows alternate 26 and 27 and the running total reaches 318.
                for (int i = 0; i < numberOfChannels; i++)
                {
                    dataGridViewPowerUp.Rows[i].Height = rowHeightInt + buffer_size;
                    totalToHeight += rowHeightInt + buffer_size;
                    int projectedHeight = totalToHeight + ((numberOfChannels - (i + 1)) * (rowHeightInt + buffer_size));
                    if (projectedHeight > notes_container.Height)
                        buffer_size -=1;
                    if (projectedHeight < notes_container.Height)
                        buffer_size +=1;
                    if (projectedHeight == notes_container.Height)
                        buffer_size = 0;
                }

                // The last row is then reset to rowHeightInt plus any gap between the area height
                // and the loop's total.
                dataGridViewPowerUp.Rows[numberOfChannels - 1].Height = rowHeightInt + (notes_container.Height - totalToHeight);
                dataGridViewPowerUp.Invalidate();
            }
            public void DataGridViewPowerDown_Resize()
            {
                // Same fit as DataGridViewPowerUp_Resize, but for the power-down grid and its
                // column count.
                Rectangle notes_container = new Rectangle(0, graphGridTopMargin, this.Bounds.Width, this.Bounds.Height - graphGridTopMargin - graphGridBottomMargin);

                dataGridViewPowerDown.Location = notes_container.Location;
                dataGridViewPowerDown.Size = notes_container.Size;
                float rowHeightFloat = (float)notes_container.Height / numberOfChannels;

                int columnWidth = notes_container.Width / numberOfPowerDownColumns;
                // Unlike the power-up fit, the base height is rounded, and Math.Round rounds
                // halves to even: 318/12 = 26.5 becomes 26, while 320/12 ≈ 26.67 becomes 27.
                int rowHeightInt = (int)System.Math.Round(rowHeightFloat);
                int totalWidth = 0;
                for (int i = 0; i < numberOfPowerDownColumns; i++)
                {
                    powerDownColumns[i].Width = columnWidth;
                    totalWidth += columnWidth;
                }
                powerDownColumns[numberOfPowerDownColumns - 1].Width = columnWidth + (notes_container.Width - totalWidth);


                int totalToHeight = 0;
                int buffer_size = 0;
                for (int i = 0; i < numberOfChannels; i++)
                {
                    dataGridViewPowerDown.Rows[i].Height = rowHeightInt + buffer_size;
                    totalToHeight += rowHeightInt + buffer_size;
                    int projectedHeight = totalToHeight + ((numberOfChannels - (i + 1)) * (rowHeightInt + buffer_size));
                    if (projectedHeight > notes_container.Height)
                        buffer_size -= 1;
                    if (projectedHeight < notes_container.Height)
                        buffer_size += 1;
                    if (projectedHeight == notes_container.Height)
                        buffer_size = 0;
                }

                // The last row's base here is the truncated height, not the rounded rowHeightInt.
                dataGridViewPowerDown.Rows[numberOfChannels - 1].Height = (int)rowHeightFloat + (notes_container.Height - totalToHeight);


                dataGridViewPowerDown.Invalidate();
            }
            /// <summary>
            /// Paints only the heading strip; the grids below it are child controls that draw
            /// themselves.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics graphics = e.Graphics;
                Rectangle topRect = new Rectangle(0, 0, Bounds.Width, graphGridTopMargin);
                using (Brush b = new SolidBrush(Color.FromArgb(240, 240, 240)))
                {
                    graphics.FillRectangle(b, topRect);
                }

                Rectangle headerRectTOn;
                bool powerUp = false;
                int numberOfColumns = numberOfPowerDownColumns;
                // eTimeSlot takes the power-up headings, matching the grid that
                // AfterChannelModeChangeEventHandler shows for it.
                if (channelMode == _CCGraphSequenceTagTimeBased.eChannelMode.eTimeBased_PowerUp ||
                    channelMode == _CCGraphSequenceTagTimeBased.eChannelMode.eTimeSlot)
                {
                    powerUp = true;
                    numberOfColumns = numberOfPowerUpColumns;
                }


                using (SolidBrush brushGreen = new SolidBrush(Color.Green))
                using (SolidBrush brushBlack = new SolidBrush(Color.Black))
                {
                    using (SolidBrush brushRed = new SolidBrush(Color.Red))
                    using (Pen pen = new Pen(Color.DarkGray))
                    {
                        // Headings split the strip into equal integer widths, with the last one
                        // taking the remainder less one pixel. Five columns on 500 pixels give
                        // boxes of 100, and the last is 99.
                        int labelWidth = topRect.Width / numberOfColumns;
                        float currentX = topRect.X;
                        int currentWidth = 0;
                        for (int i = 0; i < numberOfColumns; i++)
                        {
                            int headerWidth = labelWidth;
                            if (i == numberOfColumns - 1)
                            {
                                headerWidth = (topRect.Width - labelWidth * (numberOfColumns - 1)) - 1;
                            }

                            // Boxes start 20 pixels down and are topRect.Height - 1 tall, so with
                            // the 57-pixel strip a box spans 20..76 and each label's vertical
                            // centre sits at 48.
                            headerRectTOn = new Rectangle((int)currentX, topRect.Y + 20, headerWidth, topRect.Height - 1);

                            currentWidth += labelWidth;


                            //================================================
                            //Column Headers
                            //================================================

                            using (StringFormat sf = new StringFormat())
                            {
                                sf.Alignment = StringAlignment.Near;
                                sf.LineAlignment = StringAlignment.Center;

                                // Timing headings are colored: TOn Delay green and TOn Max red in
                                // power-up mode, and TOff Delay green in power-down mode.
                                // Comparing i with the cellIndex_ fields keeps the colors on the
                                // right labels in both layouts.
                                SolidBrush brushLabelColor = brushBlack;
                                if (powerUp)
                                {
                                    if (i == cellIndex_TOnDelay)
                                        brushLabelColor = brushGreen;
                                    if (i == cellIndex_TOnMax)
                                        brushLabelColor = brushRed;
                                    // The label arrays have one entry per column, matching the
                                    // counts set alongside them.
                                    graphics.DrawString(powerUpHeaderLabels[i], headerFont, brushLabelColor, headerRectTOn, sf);
                                }
                                else
                                {
                                    if (i == cellIndex_TOffDelay)
                                        brushLabelColor = brushGreen;

                                    graphics.DrawString(powerDownHeaderLabels[i], headerFont, brushLabelColor, headerRectTOn, sf);
                                }
                                currentX += labelWidth;
                            }

                        }
                    }
                }
            }

            internal void InitializeStyle()
            {
                // The group branch sets only the labels and relies on the field defaults for the
                // indexes and counts.
                if (hasGroupColumn)
                {
                    powerUpHeaderLabels = new string[] { "Channel", "Global", "Group", "TOn Delay", "TOn Max" };
                    powerDownHeaderLabels = new string[] { "Channel", "Global", "Group", "TOff Delay" };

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
                    powerUpHeaderLabels = new string[] { "Channel", "Global" , "TOn Delay", "TOn Max" };
                    powerDownHeaderLabels = new string[] { "Channel", "Global", "TOff Delay" };
                }
                // The column arrays must match the counts before the Populate calls fill them.
                powerUpColumns = new DataGridViewColumn[numberOfPowerUpColumns];
                powerDownColumns = new DataGridViewColumn[numberOfPowerDownColumns];

                // Creates both grids from the current Bounds with power-up shown first. This must
                // run before any method that touches either grid.
                InitPowerUpGrid(Bounds);
                InitPowerDownGrid(Bounds);
                dataGridViewPowerUp.Visible = true;
                dataGridViewPowerDown.Visible = false;
            }


            internal void InitializeStyle_Group(Boolean hasGroupColumn)
            {
                // An unchanged setting after the first call needs no rebuild.
                if (hasGroupColumn == this.hasGroupColumn&&  !firstTime)
                    return;
                firstTime = false;
                this.hasGroupColumn =hasGroupColumn;
                // Every index and count is set in both branches, so switching back and forth never
                // leaves values from the other layout.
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
                // Fresh arrays are needed because the column count may have changed; Populate then
                // fills them and replaces the grid columns.
                powerUpColumns = new DataGridViewColumn[numberOfPowerUpColumns];
                powerDownColumns = new DataGridViewColumn[numberOfPowerDownColumns];

                // Rows are rebuilt with default values, which stay until the next AfterRefreshAll.
                // The rows are sized from the full Bounds until a resize fits them under the
                // heading strip.
                PopulatePowerUpGrid(Bounds);
                PopulatePowerDownGrid(Bounds);
            }

            /// <summary>
            /// Rebuilds both grids for a new channel count; the rows hold default values until the
            /// next AfterRefreshAll.
            /// </summary>
            internal void InitializeStyle_Channels(int numberOfChannels)
            {
                //return if the number of channels hasnt changed
                if (this.numberOfChannels == numberOfChannels && !firstTimeChannels)
                    return;
                firstTimeChannels = false;
                this.numberOfChannels = numberOfChannels;
                PopulatePowerUpGrid(Bounds);
                PopulatePowerDownGrid(Bounds);
            }

            /// <summary>
            /// Starts true so that the first InitializeStyle_Channels call rebuilds even when the
            /// count equals the default 12.
            /// </summary>
            private Boolean firstTimeChannels = true;
        }
    }
}
