/*
 * Holds the cells of one layout row and works out how wide that row is and how wide each cell
 * should be. Cells are added once per child object, and ColumnCount, the highest column index a
 * cell occupies, drives every per-column loop. GetRowWidth sums the widest cell per column plus
 * gutters, and fills empty columns from widths recorded through UpdateMaximumColumnWidth. The
 * Update methods then spread the available width over the columns and push the result into each
 * ControlInformation. Reading Width can set IsEmptyColumnExist, so anything that reads that flag
 * should first compute the row width.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Fdi.Ui.View.ContentViews;
using Fdi.Ui.View.LayoutViews;
using Fdi.Ui;

namespace Fdi.Ui.View.Controls
{
    public class RowInfo
    {
        /// <summary>
        /// Supplies the Gutter spacing used by the width calculations and is never replaced after
        /// construction.
        /// </summary>
        private UidLayoutSettings _uidLayoutSetting;

        public int RowNumber { get; private set; }
        /// <summary>
        /// Set to true by GetRowWidth, and so by reading Width, when a column has no cell and no
        /// cell lies to its right. Nothing in this class sets it back to false.
        /// </summary>
        public bool IsEmptyColumnExist { get; set; }
        public ObservableCollection<ControlInformation> Cells { get; private set; }
        /// <summary>
        /// Despite the name, this is the highest occupied column index, not a count. That is why
        /// the loops run from 0 up to and including it.
        /// </summary>
        public int ColumnCount
        {
            get
            {
                if (Cells.Count <= 0) return 0;
                return GetColumnCount();
            }
        }

        public double Width
        {
            get { return GetRowWidth(); }
        }

        public double AbsoluteWidth
        {
            get { return GetAbsoluteRowWidth(); }
        }

        /// <summary>
        /// Maps a column index to the largest width recorded for it. GetRowWidth reads it only for
        /// columns in this row that have no cell.
        /// </summary>
        public Dictionary<int, double> MaxColumnWidthList { get; set; }
        public RowInfo(int rownumber, UidLayoutSettings uidLayoutSetting)
        {
            Cells = new ObservableCollection<ControlInformation>();
            RowNumber = rownumber;
            _uidLayoutSetting = uidLayoutSetting;
            MaxColumnWidthList = new Dictionary<int, double>();
            IsEmptyColumnExist = false;
        }

        /// <summary>
        /// Keeps the largest width per column index, passed in as columnCount. For example,
        /// recording 80 and then 60 for column 2 leaves 80.
        /// </summary>
        internal void UpdateMaximumColumnWidth(int columnCount, double maxWidth)
        {
            double totalvalue = 0;
            if(MaxColumnWidthList.TryGetValue(columnCount,out totalvalue))
            {
                MaxColumnWidthList[columnCount] = Math.Max(totalvalue, maxWidth);
            }
            else
            {
            MaxColumnWidthList.Add(columnCount, maxWidth);
            }
        }
        /// <summary>
        /// 获取指定行的宽度
        /// </summary>
        /// <returns></returns>
        internal double GetRowWidth()
        {
            double width = 0;
            width += _uidLayoutSetting.Gutter;
            // Example with gutter 5 and columns 0 and 1 holding cells of TotalWidth 100 and 50: 5
            // + (100 + 5) + (50 + 5) = 165. An empty row still returns one gutter and marks an
            // empty column.
            for (int column = 0; column <= ColumnCount; column++)
            {
                var rowCollection = Cells.Where(whr => whr.ColumnNumber.Equals(column));
                if (rowCollection != null && rowCollection.Count() > 0)
                {
                    // Image-only columns are measured by their rendered ActualWidth instead of
                    // TotalWidth.
                    if (rowCollection.ToList().TrueForAll(c => c.Child is ImageView))
                    {
                        width += rowCollection.Max(item => (item.Child as ImageView).ActualWidth) + _uidLayoutSetting.Gutter;
                    }
                    else
                    {
                        width += rowCollection.Max(item => item.TotalWidth) + _uidLayoutSetting.Gutter;
                    }
                    var tSpan = rowCollection.Max(c => c.ColumnSpan);
                    // Skips the columns covered by the widest span in this column so that they are
                    // not counted again.
                    if (tSpan > 1 && ColumnCount >= tSpan)
                    {
                        column += (tSpan - 1);
                    }
                }
                else
                {
                    var innerCells = Cells.Where(whr => whr.ColumnNumber > column);
                    // Gutter allowance for a gap column: the widest span in the row plus 2,
                    // multiplied by Gutter below.
                    int innerColumnSpan = (Cells.Count > 0 ? Cells.Max(c => c.ColumnSpan) : 0) + 2;
                    if ((innerCells != null && innerCells.Count() > 0))
                    {
                        double cWidth = 0;
                        // A gap column adds nothing unless a width was recorded for it through
                        // UpdateMaximumColumnWidth.
                        if (MaxColumnWidthList.TryGetValue(column, out cWidth))
                        {
                            width += cWidth + (innerColumnSpan * _uidLayoutSetting.Gutter);
                        }
                    }
                    else
                    {
                        IsEmptyColumnExist = true;
                    }
                }
            }
            return width;
        }

        /// <summary>
        /// Sums the widest AbsoluteWidth per column with no general gutter and no span skipping.
        /// Only columns holding a Group cell add gutters, equal to (widest group span + 1) ×
        /// Gutter.
        /// </summary>
        internal double GetAbsoluteRowWidth()
        {
            double width = 0;
            for (int column = 0; column <= ColumnCount; column++)
            {
                var rowCollection = Cells.Where(whr => whr.ColumnNumber.Equals(column));
                if (rowCollection != null && rowCollection.Count() > 0)
                {
                    var groupBoxCells = rowCollection.Where(c => c.ControlType == ControlTypes.Group).ToList();
                    if (groupBoxCells != null && groupBoxCells.Count > 0)
                    {
                        int colspan = groupBoxCells.Max(c => c.ColumnSpan) + 1;
                        width += rowCollection.Max(item => item.AbsoluteWidth) + (colspan * _uidLayoutSetting.Gutter);
                    }
                    else
                    {
                        width += rowCollection.Max(item => item.AbsoluteWidth);
                    }
                }
            }
            return width;
        }

        /// <summary>
        /// Starts from the largest ColumnNumber and extends it to the last column reached by any
        /// spanning cell. Example: a cell at column 2 with span 2 raises 2 to 2 + 1 = 3.
        /// </summary>
        internal int GetColumnCount()
        {
            int colSpan = Cells.Count > 0 ? Cells.Max(c => c.ColumnNumber) : 0;
            var multiColumnSpan = Cells.Where(c => c.ColumnSpan > 1);
            if (multiColumnSpan != null && multiColumnSpan.Count() > 0)
            {
                foreach (var item in multiColumnSpan.ToList())
                {
                    if (item.ColumnNumber + item.ColumnSpan > colSpan)
                    {
                        colSpan += item.ColumnNumber + (item.ColumnSpan - 1) - colSpan;
                    }
                }
            }
            return colSpan;
        }

        /// <summary>
        /// A child already present in Cells is ignored, so adding the same control twice keeps only
        /// the first entry. The rowNumber argument goes to the cell as given, not from RowNumber.
        /// </summary>
        public void AddCell(object child, int rowNumber, int columnNumber, Nullable<int> columnSpan, ControlTypes controlTypes,UidLayoutSettings uidLayoutSettings)
        {
            ControlInformation cellInfo = new ControlInformation(child, rowNumber, columnNumber, columnSpan, controlTypes,uidLayoutSettings);
            if (!Cells.Any(item => item.Child.Equals(child)))
            {
                Cells.Add(cellInfo);
            }
        }

        internal void UpdateCell(object child, int rowNumber, int columnNumber, ControlTypes controlTypes)
        {
            // The child must already have been added through AddCell, because the lookup result is
            // dereferenced directly.
            var cell = Cells.Where(item => item.Child.Equals(child)).FirstOrDefault();
            cell.UpdateDefaultSizeOftheControl();
        }

        /// <summary>
        /// Sums the widest unit, label and status-icon widths of each column and subtracts them
        /// from maxWidth when it is larger. The rest is split into ColumnCount + 1 equal shares,
        /// and each collected control's input field gets share × span. Example: maxWidth 600, two
        /// columns with label 100 and unit 20 each, giving fixed parts of 240, leaves 360 and
        /// shares of 180.
        /// </summary>
        internal void UpdateActualSizeBasedOnSpan(double maxWidth)
        {
            double labelWidth = 0;
            double unitWidth = 0;
            double statusIconWidth = 0;
            List<ControlInformation> controlList = new List<ControlInformation>();
            for (int columnNumber = 0; columnNumber <= ColumnCount; columnNumber++)
            {
                List<ControlInformation> rowData = new List<ControlInformation>();
                // Only single-span, non-group cells take part, so spanning cells and group boxes
                // keep their current widths here.
                rowData.AddRange(Cells.Where(whr => whr.ColumnNumber.Equals(columnNumber) && !(whr.Child is GroupView) && whr.ColumnSpan == 1).ToList());
                if (Cells.Count == 1)
                {
                    //process the single GroupBox row , Such that the child items of the groupbox can take maximum space.
                    if (Cells.ToList().TrueForAll(c => c.Child is GroupView))
                    {
                        var groupBoxChildren = Cells.Where(whr => whr.Child is GroupView).ToList();
                        if (groupBoxChildren != null && groupBoxChildren.Count() > 0)
                        {
                            foreach (var gItem in groupBoxChildren)
                            {
                                var groupView = gItem.Child as GroupView;
                                if (groupView != null)
                                {
                                    var uidPanel = (groupView.Parent as UidPanel2);
                                    if (uidPanel != null && !(uidPanel.Parent is PageView))
                                    {
                                        // The column index relative to the group's own column,
                                        // used to pick the nested controls lined up with this
                                        // outer column.
                                        int columnSpan = columnNumber - gItem.ColumnNumber;
                                        rowData.AddRange(GetGroupBoxChildren(gItem.Child, columnSpan));
                                    }
                                }
                            }
                        }
                    }
                }
                if (rowData != null && rowData.Count() != 0)
                {
                    unitWidth += rowData.Max(item => item.UnitWidth);
                    labelWidth += rowData.Max(item => item.LabelWidth);
                    statusIconWidth += rowData.Max(item => item.StatusIconWidth);
                    controlList.AddRange(rowData);
                }
            }
            // When the fixed parts do not fit, maxWidth is shared out unchanged instead of going
            // negative.
            if (maxWidth > unitWidth + labelWidth + statusIconWidth)
                maxWidth -= (unitWidth + labelWidth + statusIconWidth);

            if (controlList.Count > 0)
            {
                double unitSpan = maxWidth / (ColumnCount + 1);
                foreach (var item in controlList)
                {
                    double inputFieldWidth = unitSpan * item.ColumnSpan;
                    item.UpdateWidth(item.LabelWidth, inputFieldWidth, item.UnitWidth, item.StatusIconWidth);
                }
            }
        }

        /// <summary>
        /// Recursively collects the non-group controls at the given column of a rendered group's
        /// UidPanel2, descending into nested groups with the same column index. It returns an empty
        /// list for an unrendered group, for content that is not a UidPanel2, or for a panel with
        /// no rows.
        /// </summary>
        private List<ControlInformation> GetGroupBoxChildren(object groupBox, int columnNumber)
        {
            var data = new List<ControlInformation>();
            var groupView = groupBox as GroupView;
            if (groupView != null && groupView.IsControlRendered)
            {
                UidPanel2 panel2 = groupView.Content as UidPanel2;
                if (panel2 != null && panel2.PanelRows.Count > 0)
                {
                    List<ControlInformation> ChildCells = panel2.PanelRows.GetControls(columnNumber);
                    data.AddRange(ChildCells.Where(r => !(r.Child is GroupView)));
                    var groupCells = ChildCells.Where(whr => whr.Child is GroupView).ToList();
                    if (groupCells != null && groupCells.Count() > 0)
                    {
                        foreach (var iItem in groupCells)
                        {
                            data.AddRange(GetGroupBoxChildren(iItem.Child, columnNumber));
                        }
                    }
                    return data;
                }
            }
            return data;
        }

        internal void UpdateActualSizeForEmptyColumn(double maxwidth, double minwidth, int maxColumnCount)
        {


            // maxColumnCount must be positive, since with zero the double division gives Infinity
            // or NaN instead of throwing. Example: maxwidth 500, minwidth 200, 3 columns gives 100
            // per column.
            double columnWidth = (maxwidth - minwidth) / (maxColumnCount);
            double width = 0;
            // Label and unit widths are shared across the row, taken as the largest of any cell.
            double currentLabelWidth = Cells.Count > 0 ? Cells.Max(c => c.LabelWidth) : 0;
            double currentUnitWidth = Cells.Count > 0 ? Cells.Max(c => c.UnitWidth) : 0;

            foreach (var item in Cells)
            {
                // Once a TextView beyond column 0 is met, label and unit widths stay 0 for it and
                // for every later cell in Cells order.
                if (item.Child is TextView && item.ColumnNumber > 0)
                {
                    currentLabelWidth = 0;
                    currentUnitWidth = 0;
                }
                // Column 0 always takes minwidth, and every extra spanned column adds one
                // columnWidth. For example, a span-2 cell at column 1 gets 200 with the numbers
                // above.
                width = item.ColumnNumber == 0 ? minwidth : columnWidth;
                if (item.ColumnSpan > 1)
                {
                    width += (item.ColumnSpan - 1) * columnWidth;
                }
                item.UpdateWidth(currentLabelWidth, width, currentUnitWidth,item.StatusIconWidth);
            }
        }

        /// <summary>
        /// Grows or shrinks input fields so that the row fills screenWidth. The leftover after the
        /// current Width is split into ColumnCount + 1 shares, and each cell's input field changes
        /// by share × span. Example: screen 1000, Width 700, ColumnCount 2 gives 100 per share, so
        /// a span-2 cell gains 200.
        /// </summary>
        internal void UpdateActualResizeWidth(double screenWidth)
        {

            List<ControlInformation> controlList = new List<ControlInformation>();
            for (int columnNumber = 0; columnNumber <= ColumnCount; columnNumber++)
            {
                List<ControlInformation> rowData = new List<ControlInformation>();
                rowData.AddRange(Cells.Where(whr => whr.ColumnNumber.Equals(columnNumber)).ToList());
                if (rowData != null && rowData.Count() != 0)
                {
                    controlList.AddRange(rowData);
                }
            }

            // Width is read before any cell is resized, so the leftover reflects the old sizes. A
            // screen narrower than the row makes the leftover negative and shrinks the fields.
            screenWidth -= Width;
            if (controlList.Count > 0)
            {
                double unitSpan = screenWidth / (ColumnCount + 1);
                foreach (var item in controlList)
                {
                    double inputFieldWidth = item.InputFieldWidth + (unitSpan * item.ColumnSpan);                    
                    item.UpdateInputFieldWidth(inputFieldWidth);
                }
            }
        }


    }
}
