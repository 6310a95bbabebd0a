/*
 * Lays out a WPF panel's children on a grid of columns. Each measure pass calls
 * CalculateRowAndColumnLayout, which turns the children, in order, into OptimizeRowAndColumnLayout
 * records and refreshes the PanelRows sizing model. MeasureOverride and ArrangeOverride then step
 * through those same records with a per-column array of bottom edges. Items without a span sit
 * below every column at full width. Spanned items sit below the lowest of their own columns, at
 * the x and width PanelRows reports. ArrangeOverride depends on the records and column count from
 * the last measure and can request a new measure at another width. SuppressLayouting turns both
 * passes off until the returned object is disposed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.Controls
{
    public class UidPanel2 : Panel
    {
        /// <summary>
        /// Defaults to 315, but the constructor always replaces it with the settings' minimum
        /// column width.
        /// </summary>
        public static readonly DependencyProperty ColumnWidthProperty2 = DependencyProperty.Register("ColumnWidth2", typeof(double), typeof(UidPanel2), new PropertyMetadata((double)315));
        public static readonly DependencyProperty HeightUnitProperty2 = DependencyProperty.Register("HeightUnit2", typeof(double), typeof(UidPanel2));
        public static readonly DependencyProperty ShowGutterOnEdgesProperty2 = DependencyProperty.Register("ShowGutterOnEdges2", typeof(bool), typeof(UidPanel2), new PropertyMetadata(false));
        public static readonly DependencyProperty GutterProperty2 = DependencyProperty.Register("Gutter2", typeof(double), typeof(UidPanel2));
        public static readonly DependencyProperty GapBetweenColumnItemsProperty2 = DependencyProperty.Register("GapBetweenColumnItems2", typeof(double), typeof(UidPanel2));
        public static readonly DependencyProperty GapBetweenRowsProperty2 = DependencyProperty.Register("GapBetweenRows2", typeof(double), typeof(UidPanel2));
        /// <summary>
        /// Written only through this key by the private ColumnCount2 setter, so outside code can
        /// read the column count but not set it.
        /// </summary>
        private static readonly DependencyPropertyKey ColumnCountPropertyKey2 = DependencyProperty.RegisterReadOnly("ColumnCount2", typeof(int), typeof(UidPanel2), new PropertyMetadata(0));

        /// <summary>
        /// Exposes the public identifier of the read-only column count property.
        /// </summary>
        public DependencyProperty ColumnCountProperty2 = ColumnCountPropertyKey2.DependencyProperty;
        /// <summary>
        /// Attached size read in CalculateRowAndColumnLayout and turned into a column span by
        /// ColumnSpanForEddWidth. It is used only when the child does not supply its own column
        /// count through IIntegratedUidLayout.
        /// </summary>
        public static readonly DependencyProperty UidWidthProperty2 = DependencyProperty.RegisterAttached("UidWidth2", typeof(UidSize?), typeof(UidPanel2), new PropertyMetadata((PropertyChangedCallback)null));
        /// <summary>
        /// Attached size turned into a whole number of height units by
        /// NumberOfHeightUnitsForEddHeight; when it is unset, the child's record has no fixed
        /// height.
        /// </summary>
        public static readonly DependencyProperty UidHeightProperty2 = DependencyProperty.RegisterAttached("UidHeight2", typeof(UidSize?), typeof(UidPanel2), new PropertyMetadata((PropertyChangedCallback)null));
        /// <summary>
        /// Left, Top, Right and Bottom are read-only attached values that ArrangeOverride writes
        /// only for spanned children. Full-width children keep whatever they last held.
        /// </summary>
        private static readonly DependencyPropertyKey leftPropertyKey2 = DependencyProperty.RegisterAttachedReadOnly("Left2", typeof(double), typeof(UidPanel2), new PropertyMetadata(0d));
        public static readonly DependencyProperty LeftProperty2 = leftPropertyKey2.DependencyProperty;
        private static readonly DependencyPropertyKey topPropertyKey2 = DependencyProperty.RegisterAttachedReadOnly("Top2", typeof(double), typeof(UidPanel2), new PropertyMetadata(0d));
        public static readonly DependencyProperty TopProperty2 = topPropertyKey2.DependencyProperty;
        private static readonly DependencyPropertyKey rightPropertyKey2 = DependencyProperty.RegisterAttachedReadOnly("Right2", typeof(double), typeof(UidPanel2), new PropertyMetadata(0d));
        public static readonly DependencyProperty RightProperty2 = rightPropertyKey2.DependencyProperty;
        private static readonly DependencyPropertyKey bottomPropertyKey2 = DependencyProperty.RegisterAttachedReadOnly("Bottom2", typeof(double), typeof(UidPanel2), new PropertyMetadata(0d));
        public static readonly DependencyProperty BottomProperty2 = bottomPropertyKey2.DependencyProperty;
        /// <summary>
        /// Supplies the constructor's initial property values, the CanvasAlignment tested in
        /// ArrangeOverride and the gutter used for the resize width.
        /// </summary>
        private readonly UidLayoutSettings _layoutSettings;
        /// <summary>
        /// Rebuilt by every measure and reused by the following arrange; it is null until the first
        /// measure, which ArrangeOverride checks.
        /// </summary>
        private OptimizeRowAndColumnLayout[] _rowAndColumnLayouts;
        private int _calculatedNumberOfColumns;
        /// <summary>
        /// Set by ArrangeOverride when it wants a measure at a different width, and consumed by
        /// exactly one later MeasureOverride.
        /// </summary>
        private double? _newDesiredWidth = null;
        /// <summary>
        /// The width the last measure used; ArrangeOverride compares against it so that a width
        /// already measured for does not trigger yet another measure.
        /// </summary>
        private double _measuredWidth;
        private const double FloatCompareEpsilon = 0.0000000001d;
        /// <summary>
        /// Set while a SuppressLayouting context is open; both layout passes return at once while
        /// it is true.
        /// </summary>
        private bool _suppressLayouting = false;

        static UidPanel2()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(UidPanel2),
                                                                      new FrameworkPropertyMetadata(typeof(UidPanel2)));
        }

        /// <summary>
        /// Copies the settings into the dependency properties and builds PanelRows with the same
        /// settings, so both sizing sources start out consistent.
        /// </summary>
        public UidPanel2(UidLayoutSettings layoutSettings)
        {
            _layoutSettings = layoutSettings;
            // Always align top because we can't solve yet all problem with editor's heights and measuring.
            VerticalAlignment = VerticalAlignment.Top;
            ColumnWidth2 = layoutSettings.MinimumColumnWidth;
            HeightUnit2 = layoutSettings.HeightUnit;
            Gutter2 = layoutSettings.Gutter;
            GapBetweenColumnItems2 = layoutSettings.GapBetweenColumnItems;
            GapBetweenRows2 = layoutSettings.GapBetweenRows;
            PanelRows = new RowInfoCollection(_layoutSettings);
        }

        // Using a DependencyProperty as the backing store for ColumnWidth.  This enables animation, styling, binding, etc...

        public double ColumnWidth2
        {
            get { return (double)GetValue(ColumnWidthProperty2); }
            set { SetValue(ColumnWidthProperty2, value); }
        }

        // Using a DependencyProperty as the backing store for HeightUnit.  This enables animation, styling, binding, etc...
        public double HeightUnit2
        {
            get { return (double)GetValue(HeightUnitProperty2); }
            set { SetValue(HeightUnitProperty2, value); }
        }

        // Using a DependencyProperty as the backing store for ShowGutterOnEdges.  This enables animation, styling, binding, etc...
        public bool ShowGutterOnEdges2
        {
            get { return (bool)GetValue(ShowGutterOnEdgesProperty2); }
            set { SetValue(ShowGutterOnEdgesProperty2, value); }
        }

        // Using a DependencyProperty as the backing store for Gutter.  This enables animation, styling, binding, etc...
        public double Gutter2
        {
            get { return (double)GetValue(GutterProperty2); }
            set { SetValue(GutterProperty2, value); }
        }

        public double GapBetweenColumnItems2
        {
            get { return (double)GetValue(GapBetweenColumnItemsProperty2); }
            set { SetValue(GapBetweenColumnItemsProperty2, value); }
        }

        public double GapBetweenRows2
        {
            get { return (double)GetValue(GapBetweenRowsProperty2); }
            set { SetValue(GapBetweenRowsProperty2, value); }
        }

        /// <summary>
        /// MeasureOverride assigns this on every pass, but the setter writes the value and raises
        /// ColumnCountChanged only when the count really differs.
        /// </summary>
        public int ColumnCount2
        {
            get { return (int)GetValue(ColumnCountPropertyKey2.DependencyProperty); }
            private set
            {
                int oldValue = ColumnCount2;
                if (value != oldValue)
                {
                    SetValue(ColumnCountPropertyKey2, value);

                    if (ColumnCountChanged != null)
                        ColumnCountChanged(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler ColumnCountChanged;

        /// <summary>
        /// Attached width and height accessors; the values are read only when the next measure
        /// rebuilds the layout records.
        /// </summary>
        public static void SetUidWidth(UIElement element, UidSize? value)
        {
            element.SetValue(UidWidthProperty2, value);
        }

        public static UidSize? GetUidWidth(UIElement element)
        {
            return (UidSize?)element.GetValue(UidWidthProperty2);
        }

        public static void SetUidHeight(UIElement element, UidSize? value)
        {
            element.SetValue(UidHeightProperty2, value);
        }

        public static UidSize? GetUidHeight(UIElement element)
        {
            return (UidSize?)element.GetValue(UidHeightProperty2);
        }

        /// <summary>
        /// The position values are read-only to outside code, so they are written here through
        /// their private keys, from ArrangeOverride only.
        /// </summary>
        private void SetLeft(UIElement element, double value)
        {
            element.SetValue(leftPropertyKey2, value);
        }

        public static double GetLeft(UIElement element)
        {
            return (double)element.GetValue(LeftProperty2);
        }

        private static void SetTop(UIElement element, double value)
        {
            element.SetValue(topPropertyKey2, value);
        }

        public static double GetTop(UIElement element)
        {
            return (double)element.GetValue(TopProperty2);
        }

        private static void SetRight(UIElement element, double value)
        {
            element.SetValue(rightPropertyKey2, value);
        }

        public static double GetRight(UIElement element)
        {
            return (double)element.GetValue(RightProperty2);
        }

        private static void SetBottom(UIElement element, double value)
        {
            element.SetValue(bottomPropertyKey2, value);
        }

        public static double GetBottom(UIElement element)
        {
            return (double)element.GetValue(BottomProperty2);
        }

        /// <summary>
        /// While suppressed, returns the previous DesiredSize without measuring any child.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            if (_suppressLayouting)
                return DesiredSize;

            // A width requested by ArrangeOverride replaces the offered width once, then is
            // cleared so later measures use the offered width again.
            if (_newDesiredWidth != null)
            {
                availableSize.Width = _newDesiredWidth.Value;
                _newDesiredWidth = null;
            }
            _measuredWidth = availableSize.Width;

            // The fields are passed as the out arguments, so the records and column count are
            // replaced here before any child is measured. PanelRows is refreshed in the same call.
            CalculateRowAndColumnLayout(out _rowAndColumnLayouts, out _calculatedNumberOfColumns);
            ColumnCount2 = _calculatedNumberOfColumns;

            var maximumRowsWidth = GetMaximumRowsWidth();
            // The panel is never narrower than its widest row. With an infinite width it uses that
            // row's width; otherwise, for example, an offer of 800 with a widest row of 950 gives
            // 950.
            var width = double.IsPositiveInfinity(availableSize.Width) ? maximumRowsWidth : Math.Max(availableSize.Width, maximumRowsWidth);
            double currentMaxHeight = 0;
            // One entry per column holding the y at which the next item in that column may start;
            // all entries start at 0.
            var bottomOfColumns = new double[_calculatedNumberOfColumns];
            for (var i = 0; i < _rowAndColumnLayouts.Length; i++)
            {
                var rowAndColumnLayout = _rowAndColumnLayouts[i];
                //if rowbreak resets all bottomOfColumns before displaying the next row
                if (rowAndColumnLayout.IsRowBreak)
                {
                    currentMaxHeight += GapBetweenRows2;
                    SetBottomOfColumns(bottomOfColumns, 0, _calculatedNumberOfColumns, currentMaxHeight + GapBetweenRows2);
                }
                // UidBreak markers only steer the layout and take no space.
                if (!(rowAndColumnLayout.Child is UidBreak))
                {
                    var childUIElement = rowAndColumnLayout.Child as UIElement;
                    if (childUIElement != null)
                    {
                        // A fixed height in units limits the measure height; otherwise the child
                        // may be as tall as it wants.
                        var height = rowAndColumnLayout.HeightUnits.HasValue ? HeightFromHeightUnits(rowAndColumnLayout.HeightUnits.Value) : double.PositiveInfinity;
                        double dFullWidth = 0;
                        // A null span marks a full-width item: a child with no width information,
                        // a child with SpanRow set, or a non-element child, which is skipped
                        // above.
                        if (rowAndColumnLayout.ColumnSpan == null)
                        {
                            //we will put these under each other at full width
                            dFullWidth = (width) - (ShowGutterOnEdges2 ? (2 * Gutter2) : 0);
                            childUIElement.Measure(new Size(dFullWidth, height));
                            // A full-width item starts below the lowest bottom of all columns, and
                            // afterwards every column continues below it plus one item gap.
                            var bottomOfColumn = MaxBottomOfColumns(bottomOfColumns, 0, _calculatedNumberOfColumns);

                            var elementDesiredHeight = childUIElement.DesiredSize.Height;

                            currentMaxHeight = bottomOfColumn + elementDesiredHeight + GapBetweenColumnItems2;
                            SetBottomOfColumns(bottomOfColumns, 0, _calculatedNumberOfColumns, bottomOfColumn + elementDesiredHeight + GapBetweenColumnItems2);
                        }
                        else
                        {
                            int numberOfColumns = rowAndColumnLayout.ColumnSpan.Value;
                            // A spanned item's width comes from PanelRows, looked up by child, row
                            // and column; if no entry is found the width stays 0.
                            var controlInformation = this.PanelRows.GetControl(rowAndColumnLayout.Child, rowAndColumnLayout.RowNumber, rowAndColumnLayout.ColumnNumber);
                            if (controlInformation != null)
                            {
                                dFullWidth = controlInformation.TotalWidth;
                            }
                            var actualSize = new Size(dFullWidth, height);
                            childUIElement.Measure(actualSize);
                            int first = rowAndColumnLayout.ColumnNumber;
                            // The item starts below the lowest of the columns it covers. With
                            // bottoms [40, 90, 60], an item in column 0 spanning 2 starts at 90;
                            // with a height of 50 and a gap of 10, columns 0 and 1 become 150 and
                            // column 2 stays 60.
                            var bottomOfColumn = MaxBottomOfColumns(bottomOfColumns, first, numberOfColumns);

                            // A fixed height in units overrides the child's desired height, so
                            // spanned items line up on the unit grid.
                            var elementDesiredHeight = rowAndColumnLayout.HeightUnits.HasValue ? HeightFromHeightUnits(rowAndColumnLayout.HeightUnits.Value) : childUIElement.DesiredSize.Height;

                            // The running height only grows here, because spanned items in other
                            // columns may already reach lower.
                            if (currentMaxHeight < bottomOfColumn + elementDesiredHeight + GapBetweenColumnItems2)
                            {
                                currentMaxHeight = bottomOfColumn + elementDesiredHeight + GapBetweenColumnItems2;
                            }
                            SetBottomOfColumns(bottomOfColumns, first, numberOfColumns, bottomOfColumn + elementDesiredHeight + GapBetweenColumnItems2);
                        }
                    }
                }
            }
            // The height includes the gap after the last item.
            return new Size(width, currentMaxHeight);
        }

        /// <summary>
        /// Width of the widest row in PanelRows, or 0 when there are no rows.
        /// </summary>
        internal double GetMaximumRowsWidth()
        {
            if (PanelRows.Count() <= 0)
                return 0;
            return PanelRows.Max(r => r.Width);
        }

        /// <summary>
        /// Converts height units to a height: n units plus the n−1 gaps between them. For example,
        /// 3 units of 20 with a gap of 5 give 60 + 10 = 70, and 0 units give 0.
        /// </summary>
        private double HeightFromHeightUnits(int heightUnits)
        {
            return heightUnits == 0 ? 0 : (heightUnits * HeightUnit2) + ((heightUnits - 1) * GapBetweenColumnItems2);
        }

        /// <summary>
        /// Replays the measure walk over the same records, in the same order and with the same
        /// bottom-of-columns bookkeeping, so that each child is placed where it was measured.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            if (_suppressLayouting)
                return finalSize;

            if (_rowAndColumnLayouts == null)
            {
                //nothing to do, since we haven't been measured
                return finalSize;
            }

            // With no columns the bottoms array would be empty, so nothing is arranged.
            if (ColumnCount2 <= 0 || _calculatedNumberOfColumns <= 0)
            {
                return finalSize;
            }
            // Under Stretch alignment a final width that differs from the desired width by more
            // than the epsilon starts a new measure at that width, unless the last measure already
            // laid out for it (the widest row can be wider than the width on offer). This pass
            // arranges nothing, and the next MeasureOverride takes the width from _newDesiredWidth.
            if ((Math.Abs(DesiredSize.Width - finalSize.Width) > FloatCompareEpsilon) && (Math.Abs(_measuredWidth - finalSize.Width) > FloatCompareEpsilon) && (_layoutSettings.CanvasAlignment == HorizontalAlignment.Stretch))
            {
                // relayout, if we will get our desired size
                _newDesiredWidth = finalSize.Width;
                InvalidateMeasure();
                return finalSize;
            }
            var dMaximumRowsWidth = GetMaximumRowsWidth();
            // Same width rule as in measure, but the final width is always finite here.
            var width = Math.Max(finalSize.Width, dMaximumRowsWidth);
            double currentMaxHeight = 0;
            double currentMaxWidth = 0;
            var bottomOfColumns = new double[_calculatedNumberOfColumns];
            for (var i = 0; i < _rowAndColumnLayouts.Length; i++)
            {
                OptimizeRowAndColumnLayout rowAndColumnLayout = _rowAndColumnLayouts[i];
                //if rowbreak resets all bottomOfColumns before displaying the next row
                if (rowAndColumnLayout.IsRowBreak)
                {
                    currentMaxHeight += GapBetweenRows2;
                    SetBottomOfColumns(bottomOfColumns, 0, ColumnCount2, currentMaxHeight + GapBetweenRows2);
                }

                if (!(rowAndColumnLayout.Child is UidBreak))
                {
                    var childUIElement = rowAndColumnLayout.Child as UIElement;
                    if (childUIElement != null)
                    {
                        if (rowAndColumnLayout.ColumnSpan == null)
                        {
                            //we will put these under each other at full width
                            var fullwidth = width - (ShowGutterOnEdges2 ? (2 * Gutter2) : 0);
                            var bottomOfColumn = MaxBottomOfColumns(bottomOfColumns, 0, ColumnCount2);

                            var elementDesiredHeight = childUIElement.DesiredSize.Height;

                            currentMaxHeight = bottomOfColumn + elementDesiredHeight + GapBetweenColumnItems2;
                            SetBottomOfColumns(bottomOfColumns, 0, ColumnCount2, bottomOfColumn + elementDesiredHeight + GapBetweenColumnItems2);

                            // currentMaxWidth is never changed in this method, so full-width items
                            // always start at x = Gutter2.
                            childUIElement.Arrange(new Rect(Gutter2 + currentMaxWidth, bottomOfColumn, fullwidth, elementDesiredHeight));
                        }
                        else
                        {
                            int first = rowAndColumnLayout.ColumnNumber;
                            int numberOfColumns = rowAndColumnLayout.ColumnSpan.Value;
                            var bottomOfColumn = MaxBottomOfColumns(bottomOfColumns, first, numberOfColumns);
                            // Uses the same height rule as MeasureOverride, so a fixed unit height
                            // wins over the child's desired height.
                            var elementDesiredHeight = rowAndColumnLayout.HeightUnits.HasValue ? HeightFromHeightUnits(rowAndColumnLayout.HeightUnits.Value) : childUIElement.DesiredSize.Height;

                            if (currentMaxHeight < bottomOfColumn + elementDesiredHeight + GapBetweenColumnItems2)
                            {
                                currentMaxHeight = bottomOfColumn + elementDesiredHeight + GapBetweenColumnItems2;
                            }
                            SetBottomOfColumns(bottomOfColumns, first, numberOfColumns, bottomOfColumn + elementDesiredHeight + GapBetweenColumnItems2);
                            double currentMaxWidthForSpan=0;
                            var controlInformation = PanelRows.GetControl(rowAndColumnLayout.Child, rowAndColumnLayout.RowNumber,rowAndColumnLayout.ColumnNumber);
                            // The x position is the PanelRows x point plus one gutter for each
                            // column up to and including this one. For column 2 with an x point of
                            // 400 and a gutter of 10, that gives 400 + 30 = 430; an item with no
                            // PanelRows entry goes to 0.
                            currentMaxWidthForSpan = controlInformation == null ? 0 : PanelRows.GetControlXPoint(controlInformation) + ((rowAndColumnLayout.ColumnNumber+1 ) * Gutter2);
                            double dFullWidth = 0;
                            if (controlInformation != null)
                            {
                                dFullWidth = controlInformation.TotalWidth;
                            }
                            var actualRectToDisplay = new Rect(currentMaxWidthForSpan, bottomOfColumn, dFullWidth, elementDesiredHeight);
                            // The Rect also yields Right as left plus width and Bottom as top plus
                            // height; they are stored before Arrange so that readers see the
                            // rectangle the child is given.
                            SetLeft(childUIElement, actualRectToDisplay.Left);
                            SetTop(childUIElement, actualRectToDisplay.Top);
                            SetRight(childUIElement, actualRectToDisplay.Right);
                            SetBottom(childUIElement, actualRectToDisplay.Bottom);
                            childUIElement.Arrange(actualRectToDisplay);
                        }
                    }
                }

            }
            // The returned height, like the one from measure, includes the trailing item gap.
            return new Size(width, currentMaxHeight);
        }

        /// <summary>
        /// Counts the columns one row needs, scanning from the given index up to the next row
        /// break. A leading UidBreak row break is skipped. A column break needs its column plus
        /// one, a spanned item its column plus span, and a full-width item all available columns.
        /// The result is at least 1.
        /// </summary>
        private static int CalculateColumnCountOfRow(OptimizeRowAndColumnLayout[] rowAndColumnLayouts, int maximumAvailableColumns, int indexOfFirstItemInRow)
        {
            var columnCount = 1;
            for (var i = indexOfFirstItemInRow; i < rowAndColumnLayouts.Length; i++)
            {
                var rowAndColumnLayout = rowAndColumnLayouts[i];
                if (rowAndColumnLayout.IsRowBreak)
                {
                    if (i == indexOfFirstItemInRow)
                    {
                        //the first item is a row break so skip it
                        if (rowAndColumnLayout.Child is UidBreak)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                // Adding a null span gives null, so the ?? turns full-width items into
                // maximumAvailableColumns.
                var count = rowAndColumnLayout.IsColumnBreak
                                ? rowAndColumnLayout.ColumnNumber + 1
                                : (rowAndColumnLayout.ColumnNumber + rowAndColumnLayout.ColumnSpan) ??
                                  maximumAvailableColumns;
                if (count > columnCount)
                    columnCount = count;
            }
            return columnCount;
        }

        /// <summary>
        /// Sets columns first through first+span−1; the caller must keep that range inside the
        /// array, and a span of 0 changes nothing.
        /// </summary>
        private static void SetBottomOfColumns(double[] bottomOfColumns, int first, int span, double newValue)
        {
            var last = first + span - 1;
            for (var i = first; i <= last; i++)
                bottomOfColumns[i] = newValue;
        }

        /// <summary>
        /// Lowest bottom across the given columns; starting from 0, so an empty range yields 0.
        /// </summary>
        private static double MaxBottomOfColumns(double[] bottomOfColumns, int first, int span)
        {
            var last = first + span - 1;
            double result = 0;
            for (var i = first; i <= last; i++)
            {
                var bottom = bottomOfColumns[i];
                if (bottom > result)
                    result = bottom;
            }
            return result;
        }

        /// <summary>
        /// Builds exactly one record per child, in child order. Spanned children do not advance
        /// currentColumn, so successive children share a column and stack vertically until a column
        /// break moves on. Only UidBreak row breaks advance the row number.
        /// </summary>
        private void CalculateRowAndColumnLayout(out OptimizeRowAndColumnLayout[] layouts, out int numberOfColumns)
        {
            layouts = new OptimizeRowAndColumnLayout[Children.Count];
            numberOfColumns = 1;
            var currentColumn = 0;
            var row = 0;
            var childrenIndex = 0;
            // When set, the next child's record is created with its row-break flag on, so both
            // passes add the row gap before the child that follows a full-width item.
            var nextCallIsColumnBreak = false;
            foreach (var objectChild in Children)
            {
                var currentCallIsColumnBreak = nextCallIsColumnBreak;
                nextCallIsColumnBreak = false;

                var uidBreak = objectChild as UidBreak;
                if (uidBreak != null)
                {
                    // child is a break
                    if (uidBreak.Type == BreakType.RowBreak)
                    {
                        // A row-break marker resets to column 0 and starts the next row number;
                        // its record carries 0 height units and no span.
                        layouts[childrenIndex++] = new OptimizeRowAndColumnLayout(objectChild, 0, 0, null, true, false, row);
                        currentColumn = 0;
                        row++;
                    }
                    else
                    {
                        // A column break moves to the next column and widens the column count to
                        // cover it. For example, two column breaks in a row give column 2 and at
                        // least 3 columns.
                        ++currentColumn;
                        layouts[childrenIndex++] = new OptimizeRowAndColumnLayout(objectChild, 0, currentColumn, null, currentCallIsColumnBreak, true, row);
                        if (numberOfColumns < currentColumn + 1)
                            numberOfColumns = currentColumn + 1;
                    }
                }
                else
                {
                    var child = objectChild as UIElement;
                    if (child == null)
                    {
                        // A non-element child keeps its slot in the record array but has no span
                        // and no height; both passes skip it.
                        layouts[childrenIndex++] = new OptimizeRowAndColumnLayout(objectChild, null, currentColumn, null, false, false, row);
                    }
                    else
                    {
                        // Get height
                        var childHeight = GetUidHeight(child);
                        int? heightInUnits = childHeight != null ? (int?)NumberOfHeightUnitsForEddHeight(childHeight.Value) : null;

                        // Retrieve column layout config
                        int? columns = null;
                        bool spanRow = false;
                        var integratedLayout = child as IIntegratedUidLayout;
                        // An integrated layout's column count, raised to at least 1, takes
                        // precedence over the attached width. Its SpanRow forces a full-width
                        // record.
                        if (integratedLayout != null)
                        {
                            var columnCount = integratedLayout.ColumnCount;
                            if (columnCount != null)
                                columns = Math.Max(1, columnCount.Value);
                            spanRow = integratedLayout.SpanRow;
                        }

                        // Set width according child layout
                        if (columns == null)
                        {
                            // Get width from child layout
                            var childWidth = GetUidWidth(child);
                            if (childWidth != null)
                                columns = ColumnSpanForEddWidth(childWidth.Value);
                        }

                        // If we haven't found any valid layout for our child, put it in its own row
                        if (columns == null || spanRow)
                        {
                            layouts[childrenIndex++] = new OptimizeRowAndColumnLayout(objectChild, heightInUnits, currentColumn, null, true, false, row);
                            currentColumn = 0;
                            nextCallIsColumnBreak = true;
                        }
                        else
                        {
                            layouts[childrenIndex++] = new OptimizeRowAndColumnLayout(objectChild, heightInUnits, currentColumn, columns, currentCallIsColumnBreak, false, row);
                        }

                        // Tracks the furthest column end. An item at column 1 spanning 3 makes the
                        // count at least 4; after a SpanRow reset, the span itself counts from
                        // column 0.
                        if (columns != null && numberOfColumns < currentColumn + columns.Value)
                            numberOfColumns = currentColumn + columns.Value;
                    }
                }
            }
            // Any exception thrown while PanelRows is being sized is caught and discarded, so the
            // measure goes on with the records already built.
            try
            {


                // With no children, PanelRows is not touched at all.
                if (layouts.Count() > 0)
                {
                    var stackPanel = this.Parent as StackPanel;
                    if (stackPanel != null)
                    {
                        var view = stackPanel.Parent as View.LayoutViews.UidLayoutView;
                        if (view != null)
                        {
                            // The screen width offered to PanelRows is the larger of 80% of the
                            // primary screen and 90% of the view. For example, a 1920 screen gives
                            // 1536 and a 2000-wide view gives 1800, so 1800 is used.
                            PanelRows.ActualScreenWidth = Math.Max(SystemParameters.PrimaryScreenWidth * 0.8,
                                view.ActualWidth * 0.9);
                            // Only when the panel sits in a StackPanel inside a UidLayoutView is
                            // the view's rendered state passed on; every other placement passes
                            // false.
                            PanelRows.UpdateDefaultSize(layouts, view.IsAlreadyRendered);
                        }
                        else
                        {
                            PanelRows.UpdateDefaultSize(layouts, false);
                        }
                    }
                    else
                    {
                        PanelRows.UpdateDefaultSize(layouts, false);
                    }

                    PanelRows.UpdateMaxColumnWidth();
                    PanelRows.UpdateActualSize();
                    var stackPanel1 = this.Parent as StackPanel;
                    if (stackPanel1 != null)
                    {
                        var view = stackPanel1.Parent as View.LayoutViews.UidLayoutView;
                        // Runs only when the surrounding view is wider than this panel and
                        // PanelRows allows a resize.
                        if (view != null && view.ActualWidth > this.ActualWidth && PanelRows.CanUpdateActualResizeWidth())
                        {
                            var dColumnWidth = this.ActualWidth - view.ScrollableWidth;
                            // Removes one gutter per column plus one for the outer edge. For
                            // example, 1000 wide with no scrollable width, 3 columns and a gutter
                            // of 10 gives 960; the count is the one just computed, because the out
                            // parameter refers to the same field.
                            var widthWithoutGutter = dColumnWidth - (_calculatedNumberOfColumns + 1) * _layoutSettings.Gutter;
                            PanelRows.UpdateResizeWidth(widthWithoutGutter);
                            PanelRows.ExecuteWidestColumnRule();
                            PanelRows.UpdateActualSizeBasedOnSpan();
                        }
                    }
                    // For a panel nested in a GroupView inside another UidPanel2, the outer panel
                    // is also marked for a new measure. Unless the outer panel sits in a PageView,
                    // its span sizes are updated when it has no empty column.
                    var groupView = this.Parent as View.LayoutViews.GroupView;
                    if (groupView != null)
                    {
                        var uidPanel = groupView.Parent as UidPanel2;
                        if (uidPanel != null)
                        {
                            if (!(uidPanel.Parent is View.LayoutViews.PageView))
                            {
                                uidPanel.InvalidateMeasure();
                                if (!uidPanel.PanelRows.IsEmptyColumnExist)
                                    uidPanel.PanelRows.UpdateActualSizeBasedOnSpan();
                            }

                        }
                    }
                    // Both the outer panel and this one are marked for another measure, so the
                    // outer layout picks up this panel's new sizes.
                    if (groupView != null)
                    {
                        var uidPanel = groupView.Parent as UidPanel2;
                        if (uidPanel != null)
                        {
                            uidPanel.InvalidateMeasure();
                            this.InvalidateMeasure();
                        }
                    }
                    PanelRows.InvalidateWidth();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Walks up the Parent chain recursively until it reaches an element whose parent is a
        /// UidLayoutView, and returns that parent.
        /// </summary>
        private Fdi.Ui.View.LayoutViews.UidLayoutView GetUidLayoutView(FrameworkElement fElement)
        {
            if (fElement.Parent is View.LayoutViews.UidLayoutView)
            {
                return fElement.Parent as Fdi.Ui.View.LayoutViews.UidLayoutView;
            }
            return GetUidLayoutView(fElement.Parent as FrameworkElement);
        }

        /// <summary>
        /// Maps a width size to a column span of 1 to 5; for example MEDIUM gives 3, and any other
        /// value gives 1.
        /// </summary>
        private static int ColumnSpanForEddWidth(UidSize width)
        {
            switch (width)
            {
                case UidSize.XXX_SMALLL:
                case UidSize.XX_SMALL:
                case UidSize.X_SMALL:
                    return 1;
                case UidSize.SMALL:
                    return 2;
                case UidSize.MEDIUM:
                    return 3;
                case UidSize.LARGE:
                    return 4;
                case UidSize.X_LARGE:
                case UidSize.XX_LARGE:
                    return 5;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Maps a height size to height units. For example, MEDIUM gives 8 units, which
        /// HeightFromHeightUnits turns into 8×20 + 7×5 = 195 for a unit of 20 and a gap of 5; any
        /// other value gives 1.
        /// </summary>
        private static int NumberOfHeightUnitsForEddHeight(UidSize height)
        {
            switch (height)
            {
                case UidSize.XXX_SMALLL:
                    return 1;
                case UidSize.XX_SMALL:
                    return 3;
                case UidSize.X_SMALL:
                    return 5;
                case UidSize.SMALL:
                    return 7;
                case UidSize.MEDIUM:
                    return 8;
                case UidSize.LARGE:
                    return 9;
                case UidSize.X_LARGE:
                    return 11;
                case UidSize.XX_LARGE:
                    return 13;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Stops both layout passes until the returned object is disposed. Disposing clears the
        /// flag and requests a measure, so changes made in between are laid out. The flag is a
        /// single bool, so disposing any returned context ends the suppression.
        /// </summary>
        internal IDisposable SuppressLayouting()
        {
            _suppressLayouting = true;
            return new DisposableContext(() =>
            {
                _suppressLayouting = false;
                InvalidateMeasure();
            });
        }

        /// <summary>
        /// Per-row sizing model that supplies row widths, control widths and x positions. A nested
        /// panel also calls into its outer panel's PanelRows.
        /// </summary>
        public RowInfoCollection PanelRows { get; private set; }

        /// <summary>
        /// Runs the given action on the first Dispose only.
        /// </summary>
        private class DisposableContext : IDisposable
        {
            private readonly Action _disposeAction;
            private bool _disposed;

            public DisposableContext(Action disposeAction)
            {
                _disposeAction = disposeAction;
                _disposed = false;
            }

            public void Dispose()
            {
                // A repeated Dispose does nothing, so the action, here clearing the flag and
                // requesting a measure, runs at most once.
                if (_disposed)
                    return;

                _disposed = true;
                _disposeAction();
            }
        }
    }

    /// <summary>
    /// Immutable record for one child, built by CalculateRowAndColumnLayout. A null ColumnSpan
    /// means full width, IsRowBreak adds the row gap before the item, and HeightUnits, when set,
    /// fixes the height of a spanned item.
    /// </summary>
    internal struct OptimizeRowAndColumnLayout
    {
        readonly object _child;
        readonly int? _heightUnits;
        readonly int _columnNumber;
        readonly int? _columnSpan;
        readonly bool _isRowBreak;
        readonly bool _isColumnBreak;
        /// <summary>
        /// The number of UidBreak row breaks before this child. PanelRows uses it, together with
        /// the column, to find the child's width and x position.
        /// </summary>
        readonly int _rownumber;

        public OptimizeRowAndColumnLayout(object child, int? heightUnits, int columnNumber, int? columnSpan, bool isRowBreak, bool isColumnBreak, int rownumber)
        {
            _child = child;
            _heightUnits = heightUnits;
            _columnNumber = columnNumber;
            _columnSpan = columnSpan;
            _isRowBreak = isRowBreak;
            _isColumnBreak = isColumnBreak;
            _rownumber = rownumber;
        }

        public object Child { get { return _child; } }
        public int? HeightUnits { get { return _heightUnits; } }
        public int ColumnNumber { get { return _columnNumber; } }
        public int? ColumnSpan { get { return _columnSpan; } }
        public bool IsRowBreak { get { return _isRowBreak; } }
        public bool IsColumnBreak { get { return _isColumnBreak; } }
        public int RowNumber { get { return _rownumber; } }
    }
}
