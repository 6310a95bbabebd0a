namespace Fdi.Ui.View.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Fdi.Ui.View.ContentViews;
    using Fdi.Ui.View.LayoutViews;
    using System.Windows;

    /// <summary>
    /// This class represents a collection of rows which is internally used for optimizing the layout in the UID.
    /// </summary>
    public class RowInfoCollection : Collection<RowInfo>
    {
        /// <summary>
        /// Defines the _uidLayoutSetting
        /// </summary>
        private UidLayoutSettings _uidLayoutSetting;

        /// <summary>
        /// Gets the maximum column count
        /// </summary>
        internal int MaximumColumnCount
        {
            get
            {
                return this.Count > 0 ? this.Max(item => item.ColumnCount) : 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty column exist.
        /// </summary>
        public bool IsEmptyColumnExist
        {
            get
            {
                return this.Count > 0 ? this.Any(r => r.IsEmptyColumnExist) : false;
            }
        }

        /// <summary>
        /// Gets or sets width of screen.
        /// </summary>
        public double ActualScreenWidth { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RowInfoCollection" /> class.
        /// </summary>
        /// <param name="uidLayoutSettings">The uidLayoutSettings<see cref="UidLayoutSettings" /></param>
        public RowInfoCollection(UidLayoutSettings uidLayoutSettings)
        {
            this._uidLayoutSetting = uidLayoutSettings;
        }

        /// <summary>
        /// Defines the method to find out the widest column
        /// </summary>
        internal void ExecuteWidestColumnRule()
        {
            // Widest column cell is the widest size of any cell (control) in the column
            for (var columnCount = 0; columnCount <= this.MaximumColumnCount; columnCount++)
            {
                var rowInfoList = this.GetRowInfo(columnCount);
                if (rowInfoList.Count != 0)
                {
                    // Row column counts are used as column indices here, so a row with N columns
                    // is scanned for columns 0..N. Every row that shares a column count is aligned
                    // together.
                    for (var index = 0; index <= columnCount; index++)
                    {
                        List<ControlInformation> controlInformation = new List<ControlInformation>();
                        rowInfoList.ForEach(rowInfo =>
                        {
                            // Cells that span columns are excluded so that their width does not
                            // inflate a single column's maximum. Groups are handled separately
                            // through their children.
                            controlInformation.AddRange(rowInfo.Cells.Where(c => c.ColumnNumber.Equals(index) && !(c.Child is GroupView) && c.ColumnSpan == 1).ToList());
                            var groupBoxes = rowInfo.Cells.Where(whr => whr.Child is GroupView).ToList();
                            if (groupBoxes != null && groupBoxes.Count() > 0)
                            {
                                foreach (var groupBox in groupBoxes)
                                {
                                    // Top-level groups are always reset to level 1 before their
                                    // children are gathered. This is because GetControlXPoint adds
                                    // the maximum GroupBoxLevel of a column as a pixel offset.
                                    groupBox.GroupBoxLevel = 1;
                                    // The column index is made relative to the group's own column.
                                    // Example: a group starting at column 2, read at column 3,
                                    // asks its inner panel for column 1. Negative results reach
                                    // GetControls of the inner panel as they are.
                                    int groupBoxColumn = index - groupBox.ColumnNumber;
                                    controlInformation.AddRange(this.GetGroupBoxChildren(groupBox.Child, groupBoxColumn, groupBox.GroupBoxLevel));
                                }
                            }
                        });

                        if (controlInformation.Count != 0)
                        {
                            var labelWidth = controlInformation.Max(c => c.LabelWidth);
                            var unitWidth = controlInformation.Max(c => c.UnitWidth);
                            var statusWidth = controlInformation.Max(c => c.StatusIconWidth);

                            var inputFieldWidth = this.GetWidestInputField(labelWidth, unitWidth, statusWidth, controlInformation);
                            foreach (var control in controlInformation)
                            {
                                // Graphs, groups, data grids and charts take the shared widths
                                // unchanged. These types are listed first so that the
                                // single-control BitEnumerationItem rule below never applies to
                                // them.
                                if (control.ControlType == ControlTypes.GraphT || control.ControlType == ControlTypes.Group || control.ControlType == ControlTypes.Datagrid || control.ControlType == ControlTypes.ChartT)
                                {
                                    control.UpdateWidth(labelWidth, inputFieldWidth, unitWidth, statusWidth);
                                }
                                else if (controlInformation.Count == 1 && control.ControlType == ControlTypes.BitEnumerationItemT)
                                {
                                    // If BitEnumerationItem control is present alone in column, then increase input field width
                                    inputFieldWidth = inputFieldWidth > control.LabelWidth ? inputFieldWidth : control.LabelWidth + 18;
                                    control.UpdateWidth(0, inputFieldWidth, unitWidth, statusWidth);
                                }
                                else
                                {
                                    control.UpdateWidth(labelWidth, inputFieldWidth, unitWidth, statusWidth);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Defines the method for getting the child controls of a Group control
        /// </summary>
        /// <param name="groupBox">The groupBox<see cref="object" /></param>
        /// <param name="columnNumber">The columnNumber<see cref="int" /></param>
        /// <param name="groupBoxLevel">The groupBoxLevel<see cref="int" /></param>
        /// <returns>The <see cref="List{ControlInformation}" /></returns>
        private List<ControlInformation> GetGroupBoxChildren(object groupBox, int columnNumber, int groupBoxLevel)
        {
            List<ControlInformation> cells = new List<ControlInformation>();
            GroupView groupView = groupBox as GroupView;
            if (groupView != null && groupView.IsControlRendered)
            {
                UidPanel2 innerPanel = groupView.Content as UidPanel2;
                if (innerPanel != null && innerPanel.PanelRows.Count > 0)
                {
                    List<ControlInformation> cell = innerPanel.PanelRows.GetControls(columnNumber);
                    cells.AddRange(cell.Where(c => !(c.Child is GroupView)));
                    List<ControlInformation> groupBoxList = cell.Where(whr => whr.Child is GroupView).ToList();
                    if (groupBoxList != null && groupBoxList.Count() > 0)
                    {
                        foreach (var groupBoxItem in groupBoxList)
                        {
                            // Postfix increment: the nested group gets the current level, and only
                            // later siblings and their recursion see the level plus one. Two
                            // sibling groups at level 1 therefore get 1 and 2.
                            groupBoxItem.GroupBoxLevel = (groupBoxLevel++);
                            cells.AddRange(this.GetGroupBoxChildren(groupBoxItem.Child, columnNumber, groupBoxLevel));
                        }
                    }
                }
            }

            return cells;
        }

        /// <summary>
        /// Defines the method to get the input field width
        /// </summary>
        /// <param name="widestLabel">The widestLabel<see cref="double" /></param>
        /// <param name="widestunit">The widestunit<see cref="double" /></param>
        /// <param name="widestStatusIcon">The widestStatusIcon<see cref="double" /></param>
        /// <param name="controlList">The controlList<see cref="List{ControlInformation}" /></param>
        /// <returns>The <see cref="double" /></returns>
        private double GetWidestInputField(double widestLabel, double widestunit, double widestStatusIcon, List<ControlInformation> controlList)
        {
            // Result is the widest input field in the column, and 0 when no control has a positive
            // width. For an ImageView the shared label, unit and status widths are subtracted
            // first. Example: image field 200, widest label 60, unit 20, status 16 gives 104.
            double maxInputFieldWidth = 0;
            foreach (var control in controlList)
            {
                double inputFieldWidth = 0;
                if (control.Child is ImageView)
                {
                    inputFieldWidth = control.InputFieldWidth - (widestLabel + widestunit + widestStatusIcon);
                }
                else
                {
                    inputFieldWidth = control.InputFieldWidth;
                }

                if (inputFieldWidth > maxInputFieldWidth)
                {
                    maxInputFieldWidth = inputFieldWidth;
                }
            }

            return maxInputFieldWidth;
        }

        /// <summary>
        /// Defines the method  to update layout.
        /// </summary>
        public void UpdateActualSize()
        {
            // Order matters: column alignment sets widths that the span rule then reads through
            // AbsoluteWidth. The empty-column or across-column pass runs last, on the aligned
            // sizes.
            this.ExecuteWidestColumnRule();
            this.UpdateActualSizeBasedOnSpan();

            if (this.IsNarrowOrEmptyColumnPresent())
            {
                this.UpdateActualSizeForEmptyColumn();
            }
            else
            {
                this.UpdateActualSizeForAcrossColumn();
            }
        }

        /// <summary>
        /// Defines the method to check whether Narrow or Empty column present
        /// </summary>
        /// <returns>The <see cref="bool" /></returns>
        private bool IsNarrowOrEmptyColumnPresent()
        {
            bool isNarrowOrEmptycolumnPresent = false;
            for (int index = 0; index < this.MaximumColumnCount; index++)
            {
                List<ControlInformation> controlList = this.GetControls(index);
                if (controlList.Count != 0)
                {
                    // Any populated column whose widest control is under 10 counts as narrow. The
                    // loop stops at MaximumColumnCount − 1, unlike the other passes, which include
                    // it.
                    if (controlList.Max(r => r.TotalWidth) < 10)
                    {
                        isNarrowOrEmptycolumnPresent = true;
                        break;
                    }
                }
            }

            return isNarrowOrEmptycolumnPresent;
        }

        /// <summary>
        /// Defines the method to update the width based on empty column
        /// </summary>
        private void UpdateActualSizeForEmptyColumn()
        {
            double maxwidth = this.ActualScreenWidth;
            for (int index = 0; index <= this.MaximumColumnCount; index++)
            {
                List<RowInfo> rowinfoList = this.GetRowInfo(index);

                if (rowinfoList.Count != 0)
                {
                    // The row of greatest width gives the minimum: its widest single-span cell in
                    // column 0. If the screen width is not larger than that, or that row has no such
                    // cell, every row is left unchanged.
                    RowInfo maxrowitem = rowinfoList.Where(r => r.Width == rowinfoList.Max(rw => rw.Width)).FirstOrDefault();
                    double minwidth = maxrowitem.Cells.Where(c => c.ColumnNumber == 0 && c.ColumnSpan == 1).Select(c => c.TotalWidth).DefaultIfEmpty(maxwidth).Max();
                    rowinfoList.ForEach(rowItem =>
                    {
                        if (maxwidth <= minwidth)
                        {
                            return;
                        }

                        rowItem.UpdateActualSizeForEmptyColumn(maxwidth, minwidth, this.MaximumColumnCount);
                    });
                }
            }
        }

        /// <summary>
        /// Defines the method to update the width based on AcrossColumnRule, Not Narrow Column and Not Empty Column 
        /// </summary>
        private void UpdateActualSizeForAcrossColumn()
        {
            for (int index = 0; index <= this.MaximumColumnCount; index++)
            {
                List<RowInfo> rowinfoList = this.GetRowInfo(index);

                if (rowinfoList.Count != 0)
                {
                    // Only column groups where every row has at least two cells are stretched. One
                    // row with a single cell skips the whole group.
                    if (!rowinfoList.Any(r => r.Cells.Count <= 1))
                    {
                        rowinfoList.ForEach(rowItem =>
                        {
                            if (rowItem != null)
                            {
                                if (rowItem.Cells.ToList().TrueForAll(c => c.ControlType == ControlTypes.ChartT || (rowItem.Cells.ToList().TrueForAll(a => a.ControlType == ControlTypes.GraphT || a.ControlType == ControlTypes.Datagrid) && rowItem.Cells.ToList().TrueForAll(x => x.ColumnNumber == 0))))
                                {
                                    // The width is taken across all rows, not only the rows in
                                    // this column group, so advanced controls fill the widest row.
                                    double maxrowwidth = this.Count > 0 ? this.Max(r => r.Width) : 0;
                                    this.ExecuteAcrossColumnRuleForAdvancedControls(rowItem, maxrowwidth);
                                }

                                if (rowItem.Cells.ToList().TrueForAll(c => c.ControlType == ControlTypes.Label) && rowItem.Cells.ToList().TrueForAll(a => a.ColumnNumber == 0))
                                {
                                    List<RowInfo> peerControls = rowinfoList.Where(r => r != rowItem).ToList<RowInfo>();
                                    this.ExecuteAcrossColumnRuleForBasicControls(rowItem, peerControls);
                                }
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Defines the width adjustment based on across columns for basic controls like input,output,status etc.
        /// </summary>
        /// <param name="rowItemToBeStretched">The rowItemToBeStretched<see cref="RowInfo" /></param>
        /// <param name="matchingRows">The matchingRows<see cref="List{RowInfo}" /></param>
        private void ExecuteAcrossColumnRuleForBasicControls(RowInfo rowItemToBeStretched, List<RowInfo> matchingRows)
        {
            if (matchingRows == null || rowItemToBeStretched == null)
            {
                return;
            }

            foreach (ControlInformation control in rowItemToBeStretched.Cells)
            {
                double maxwidth = 0;
                double labelWidth = 0;

                // Column 0 supplies the label and input width, plus the unit width when the
                // control spans. The last spanned column adds label, status and input. Middle
                // columns add their full total width.
                for (int index = 0; index <= control.ColumnSpan - 1; index++)
                {
                    List<ControlInformation> colMatchingPeerControls = new List<ControlInformation>();
                    matchingRows.ForEach(peerControls => colMatchingPeerControls.AddRange(peerControls.Cells.Where(pc => pc.ColumnNumber == index).ToList<ControlInformation>()));

                    if (colMatchingPeerControls != null && colMatchingPeerControls.Count != 0)
                    {
                        List<ControlInformation> controlsWithSpan = colMatchingPeerControls.Where(pc => pc.ColumnSpan > 1 && pc.Child is GroupView).ToList();
                        if (index == 0)
                        {
                            labelWidth = colMatchingPeerControls.Max(c => c.LabelWidth);
                            maxwidth += colMatchingPeerControls.Max(c => c.InputFieldWidth);

                            if (control.ColumnSpan - 1 > 0)
                            {
                                maxwidth += colMatchingPeerControls.Max(c => c.UnitWidth);
                            }
                        }
                        else if (control.ColumnSpan - 1 == index)
                        {
                            maxwidth += colMatchingPeerControls.Max(c => c.LabelWidth);
                            maxwidth += colMatchingPeerControls.Max(c => c.StatusIconWidth);

                            maxwidth += colMatchingPeerControls.Max(c => c.InputFieldWidth);
                        }
                        else if (control.ColumnSpan - 1 > index)
                        {
                            maxwidth += colMatchingPeerControls.Max(pc => pc.TotalWidth);
                        }

                        foreach (var spanningGroup in controlsWithSpan)
                        {
                            if (spanningGroup.ColumnSpan < control.ColumnSpan)
                            {
                                // Each peer group that spans fewer columns than this control adds
                                // a gutter on both sides. This keeps the stretched control's edge
                                // in line with the group's border.
                                maxwidth += 2 * this._uidLayoutSetting.Gutter;
                            }
                        }

                        // Width is pushed after every column that has peers, so the final call
                        // carries the sum over all spanned columns.
                        control.UpdateWidth(labelWidth, maxwidth, control.UnitWidth, control.StatusIconWidth);
                    }
                }
            }
        }

        /// <summary>
        /// Defines the width adjustment based on across columns for the advanced controls such as Chart,Graph,Group etc.
        /// </summary>
        /// <param name="rowItem">The rowItem<see cref="RowInfo" /></param>
        /// <param name="maxrowwidth">The maxrowwidth<see cref="double" /></param>
        private void ExecuteAcrossColumnRuleForAdvancedControls(RowInfo rowItem, double maxrowwidth)
        {
            if (rowItem == null)
            {
                return;
            }

            int spanCount = rowItem.Cells.Count();
            // Gutters are counted as one per cell plus one more, and truncated to int. Example:
            // Gutter 8 and 3 cells gives 8 × 4 = 32, so a 632-wide row yields cells of 200 each,
            // times their span.
            int gutter = (int)this._uidLayoutSetting.Gutter * (2 + spanCount - 1);
            double cellwidth = (maxrowwidth - gutter) / spanCount;

            foreach (var control in rowItem.Cells)
            {
                var width = cellwidth * control.ColumnSpan;
                control.UpdateWidth(0, width, 0, 0);
            }
        }

        /// <summary>
        /// Defines the method to update the width based on SpanRule.
        /// </summary>
        internal void UpdateActualSizeBasedOnSpan()
        {
            double maxRowwidth = this.Count > 0 ? this.Max(r => r.AbsoluteWidth) : 0;

            this.ToList().ForEach(rowItem =>
            {
                // Rows that already use the maximum column count are skipped. Only shorter rows
                // are widened toward the widest AbsoluteWidth.
                if (rowItem != null && rowItem.ColumnCount != this.MaximumColumnCount)
                {
                    rowItem.UpdateActualSizeBasedOnSpan(maxRowwidth);
                }
            });
        }

        /// <summary>
        /// Defines the method to update the default size of the controls
        /// </summary>
        /// <param name="layouts">The layouts<see cref="OptimizeRowAndColumnLayout[]" /></param>
        /// <param name="isAlreadyRendered">The isAlreadyRendered<see cref="bool" /></param>
        internal void UpdateDefaultSize(OptimizeRowAndColumnLayout[] layouts, bool isAlreadyRendered = false)
        {
            // A rendered layout keeps its existing rows so that cells are updated in place.
            // Otherwise the collection is rebuilt from scratch.
            if (!isAlreadyRendered)
            {
                this.Clear();
            }

            foreach (var item in layouts)
            {
                // UidBreak entries are only row separators and never get a cell.
                if (!(item.Child is UidBreak))
                {
                    RowInfo row = this.Where(r => r.RowNumber == item.RowNumber).FirstOrDefault();

                    if (row == null)
                    {
                        row = new RowInfo(item.RowNumber, this._uidLayoutSetting);
                        this.Add(row);
                    }

                    // A cell is matched by child, not by position, so a control that moved is
                    // updated rather than added twice.
                    if (row.Cells.Any(c => c.Child.Equals(item.Child)))
                    {
                        row.UpdateCell(item.Child, item.RowNumber, item.ColumnNumber, item.Child.GetControlType());
                    }
                    else
                    {
                        row.AddCell(item.Child, item.RowNumber, item.ColumnNumber, item.ColumnSpan, item.Child.GetControlType(), this._uidLayoutSetting);
                    }
                }
            }
        }

        /// <summary>
        /// Defines the method to invalidate the first pass rendered control width
        /// </summary>
        internal void InvalidateWidth()
        {
            this.ToList().ForEach(rowInfo =>
            {
                foreach (var cell in rowInfo.Cells)
                {
                    cell.InvalidateWidth();
                }
            });
        }

        /// <summary>
        /// Defines the method that gets the control.
        /// </summary>
        /// <param name="child">The child<see cref="object" /></param>
        /// <param name="rowNumber">The rowNumber<see cref="int" /></param>
        /// <param name="columnNumber">The columnNumber<see cref="int" /></param>
        /// <returns>The <see cref="ControlInformation" /></returns>
        public ControlInformation GetControl(object child, int rowNumber, int columnNumber)
        {
            // Throws if no row has this number, because FirstOrDefault yields null before Cells is
            // read.
            return this.Where(r => r.RowNumber.Equals(rowNumber)).FirstOrDefault().Cells.Where(c => c.ColumnNumber.Equals(columnNumber) && c.Child.Equals(child)).FirstOrDefault();
        }

        /// <summary>
        /// Gets a control X position
        /// </summary>
        /// <param name="controlInformation">The control Information.</param>
        /// <returns>The horizontal drawing offset of the specified control</returns>
        public double GetControlXPoint(ControlInformation controlInformation)
        {
            double xPoint = 0;
            RowInfo currentRow = this.Where(r => r.RowNumber.Equals(controlInformation.RowNumber)).FirstOrDefault();
            List<RowInfo> matchingRows = this.Where(r => r.ColumnCount.Equals(currentRow.ColumnCount)).ToList<RowInfo>();
            List<ControlInformation> groupControl = new List<ControlInformation>();
            for (int index = 0; index <= controlInformation.ColumnNumber; index++)
            {
                List<ControlInformation> columnControlList = new List<ControlInformation>();
                // Each step reads the previous column (index − 1), so the x offset is the sum of
                // the widths to the left of the control.
                matchingRows.ForEach(rowInfo => columnControlList.AddRange(rowInfo.Cells.Where(c => c.ColumnNumber.Equals(index - 1)).ToList()));
                groupControl.AddRange(columnControlList.Where(c => c.ColumnSpan > 1 && c.Child is GroupView).ToList<ControlInformation>());
                if (groupControl.Count > 0)
                {
                    var groupsEndingHere = groupControl.Where(c => c.ColumnNumber + c.ColumnSpan == index);
                    if (groupsEndingHere != null && groupsEndingHere.Count() > 0)
                    {
                        // When a spanning group ends exactly at this column, the offset restarts
                        // at that group's width minus 5 instead of accumulating.
                        xPoint = groupsEndingHere.Max(c => c.TotalWidth) - 5;
                        continue;
                    }
                }

                if (columnControlList.Count > 0)
                {
                    var singleSpanControls = columnControlList.Where(c => c.ColumnSpan.Equals(1));
                    if (singleSpanControls != null && singleSpanControls.Count() > 0)
                    {
                        xPoint += singleSpanControls.Max(whr => whr.TotalWidth);
                    }

                    // The group nesting level adds one pixel per level so that nested content
                    // clears each group border.
                    xPoint += columnControlList.Max(c => c.GroupBoxLevel);
                }
            }

            if (controlInformation.Child is ActionButtonView || controlInformation.Child is TextView || controlInformation.Child is WindowButtonView || controlInformation.Child is PluginView)
            {
                // These control types draw no label of their own, so the column's label and status
                // widths are skipped over.
                var columnCells = currentRow.Cells.Where(item => item.ColumnNumber == controlInformation.ColumnNumber);
                if (columnCells != null && columnCells.Count() != 0)
                {
                    xPoint += columnCells.Max(item => item.LabelWidth);
                    xPoint += columnCells.Max(item => item.StatusIconWidth);
                }
            }

            if (!(controlInformation.Child is GroupView))
            {
                xPoint += this.AddGutterToMatch(controlInformation, matchingRows);
            }

            return xPoint;
        }

        /// <summary>
        /// Gets a control left Gutter
        /// </summary>
        /// <param name="controlInformation">The control Information.</param>
        /// <param name="matchingRows">The matchingRows<see cref="List{RowInfo}" /></param>
        /// <returns>The left gutter.</returns>
        internal double AddGutterToMatch(ControlInformation controlInformation, List<RowInfo> matchingRows)
        {
            double leftGutter = 0;
            for (int index = 0; index <= controlInformation.ColumnNumber; index++)
            {
                List<ControlInformation> columnControlList = new List<ControlInformation>();
                matchingRows.ForEach(rowInfo => columnControlList.AddRange(rowInfo.Cells.Where(c => c.ColumnNumber.Equals(index)).ToList()));
                var groupBoxList = columnControlList.Where(c => c.Child is GroupView).ToList();
                if (groupBoxList != null && groupBoxList.Count() > 0)
                {
                    // Gutters are only added for controls placed directly in a UidPanel2. Each
                    // group's inner rows add their own gutter recursively.
                    if (groupBoxList.Any(c => c.Child is GroupView) && (controlInformation.Child as FrameworkElement).Parent is UidPanel2)
                    {
                        groupBoxList.ForEach(control =>
                        {
                            UidPanel2 groupContent = (control.Child as GroupView).Content as UidPanel2;
                            if (groupContent != null && groupContent.PanelRows.Count() > 0)
                            {
                                leftGutter += groupContent.PanelRows.AddGutterToMatch(controlInformation, groupContent.PanelRows.ToList());
                            }
                        });

                        var coveringGroups = groupBoxList.Where(c => c.ColumnNumber + c.ColumnSpan > controlInformation.ColumnNumber).ToList();
                        if (coveringGroups != null && coveringGroups.Count() > 0)
                        {
                            // This is a gutter on each side plus 2 for the group border. It is
                            // added once for the first group that covers the control's column, and
                            // the scan then stops.
                            leftGutter += (2 * this._uidLayoutSetting.Gutter) + 2;
                            break;
                        }
                    }
                }
            }

            return leftGutter;
        }

        /// <summary>
        /// Defines the method to Update the Width with across the columns to match the Maximum width in that column.
        /// </summary>
        internal void UpdateMaxColumnWidth()
        {
            foreach (var rows in this)
            {
                for (int index = 0; index <= (rows.ColumnCount); index++)
                {
                    var controls = this.GetControlsWithSingleColumnSpan(index, rows.ColumnCount);
                    if (controls != null && controls.Count() > 0)
                    {
                        double maxwidth = controls.Max(c => c.TotalWidth);
                        rows.UpdateMaximumColumnWidth(index, maxwidth);
                    }
                }
            }
        }

        /// <summary>
        /// Defines the method to get the controls with single column span
        /// </summary>
        /// <param name="columnNumber">The columnNumber<see cref="int" /></param>
        /// <param name="columnCount">The columnCount<see cref="int" /></param>
        /// <returns>The <see cref="List{ControlInformation}" /></returns>
        public List<ControlInformation> GetControlsWithSingleColumnSpan(int columnNumber, int columnCount)
        {
            List<ControlInformation> controlInformationList = new List<ControlInformation>();
            this.ToList().ForEach(rowInfo =>
            {
                // Only rows with the full column count set the column maxima, so spanning shorter
                // rows do not distort them.
                if (rowInfo.ColumnCount == this.MaximumColumnCount)
                {
                    var controlList = rowInfo.Cells.Where(r => r.ColumnNumber.Equals(columnNumber)
                        && r.ColumnSpan == 1).ToList();

                    if (controlList != null)
                    {
                        controlInformationList.AddRange(controlList);
                    }
                }
            });

            return controlInformationList;
        }

        /// <summary>
        /// Defines the method to get the controls
        /// </summary>
        /// <param name="columnNumber">The columnNumber<see cref="int" /></param>
        /// <returns>The <see cref="List{ControlInformation}" /></returns>
        public List<ControlInformation> GetControls(int columnNumber)
        {
            List<ControlInformation> controlInformationList = new List<ControlInformation>();
            this.ToList().ForEach(rowInfo =>
            {
                var controlList = rowInfo.Cells.Where(r => r.ColumnNumber.Equals(columnNumber)).ToList();
                if (controlList != null)
                {
                    controlInformationList.AddRange(controlList);
                }
            });

            return controlInformationList;
        }

        /// <summary>
        /// Defines the method to get the rows
        /// </summary>
        /// <param name="columnCount">The columnCount<see cref="int" /></param>
        /// <returns>The <see cref="List{RowInfo}" /></returns>
        internal List<RowInfo> GetRowInfo(int columnCount)
        {
            return this.Where(whr => whr.ColumnCount.Equals(columnCount)).ToList();
        }

        /// <summary>
        /// Defines the method to update the actual  resize width
        /// </summary>
        /// <param name="actualScreenWidth">The actualScreenWidth<see cref="double" /></param>
        internal void UpdateResizeWidth(double actualScreenWidth)
        {
            this.ToList().ForEach(rowItem =>
            {
                rowItem.UpdateActualResizeWidth(actualScreenWidth);
            });
        }

        /// <summary>
        /// Defines the method to check whether the actual resize width can be updated or not
        /// </summary>
        /// <returns>The <see cref="bool" /></returns>
        internal bool CanUpdateActualResizeWidth()
        {
            if (!this.IsNarrowOrEmptyColumnPresent())
            {
                // This mirrors the advanced-control test in UpdateActualSizeForAcrossColumn,
                // extended with Label and a minimum of two cells. Rows like these block a
                // resize-width update.
                if (!this.Any(r => r.Cells.ToList().TrueForAll(c => c.ControlType == ControlTypes.ChartT || (r.Cells.ToList().TrueForAll(b => b.ControlType == ControlTypes.GraphT || b.ControlType == ControlTypes.Label || b.ControlType == ControlTypes.Datagrid) && r.Cells.Count > 1 && r.Cells.ToList().TrueForAll(k => k.ColumnNumber == 0)))))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
