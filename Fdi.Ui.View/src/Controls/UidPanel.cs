/*
 * Lays out children in rows of fixed-width columns. Column breaks move the children after them
 * into the next column. Row breaks, full-width children and column breaks that would overflow each
 * start a new row below everything above. CalculateRowAndColumnLayout turns the Children, their
 * UidWidth and UidHeight attached values and any IIntegratedUidLayout settings into one
 * RowAndColumnLayout per child. MeasureOverride caches that array and the column count, and
 * ArrangeOverride reuses both, so an arrange relies on an earlier measure. Both passes keep an
 * array of column bottoms, so each item starts below the lowest bottom of the columns it covers,
 * and SuppressLayouting pauses both passes until its returned object is disposed.
 */
namespace Fdi.Ui.View.Controls
{
  using System;
  using System.Threading;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media;

  using Fdi.Ui.View.Charts;
  using Fdi.Ui.View.ContentViews;
  /// <summary>
  /// Arranges child element in rows and columns. A fix (predefined) number of columns is
  /// calculated runtime, and child elements are placed from left to right and top to bottom.
  /// </summary>
  public class UidPanel : Panel 
  {
    /// <summary>
    /// Source of HeightUnit, column width, gutters and gaps at construction; it is also read on
    /// every layout pass for HorizontalSpaceOfGroupFrame and CanvasAlignment.
    /// </summary>
    private readonly UidLayoutSettings _layoutSettings;
    public static readonly DependencyProperty ColumnWidthProperty;
    public static readonly DependencyProperty MaxColumnsProperty;
    public static readonly DependencyProperty HeightUnitProperty;
    public static readonly DependencyProperty ShowGutterOnEdgesProperty;
    public static readonly DependencyProperty GutterProperty;
    public static readonly DependencyProperty GapBetweenColumnItemsProperty;
    public static readonly DependencyProperty GapBetweenRowsProperty;
    /// <summary>
    /// Write key for ColumnCount; only the private ColumnCount setter uses it, so outside code can
    /// read the value but not set it.
    /// </summary>
    private static readonly DependencyPropertyKey ColumnCountPropertyKey;
    public static DependencyProperty ColumnCountProperty;
    public static readonly DependencyProperty UidWidthProperty;
    public static readonly DependencyProperty UidHeightProperty;
    /// <summary>
    /// The Left, Top, Right and Bottom keys keep those attached values read-only outside the panel;
    /// ArrangeOverride writes them for each spanned child through the private setters.
    /// </summary>
    private static readonly DependencyPropertyKey leftPropertyKey;
    public static readonly DependencyProperty LeftProperty;
    private static readonly DependencyPropertyKey topPropertyKey;
    public static readonly DependencyProperty TopProperty;
    private static readonly DependencyPropertyKey rightPropertyKey;
    public static readonly DependencyProperty RightProperty;
    private static readonly DependencyPropertyKey bottomPropertyKey;
    public static readonly DependencyProperty BottomProperty;
    static UidPanel()
    {
      // ColumnWidth defaults to 280 and MaxColumns to 0. With MaxColumns at 0 or 1, every column
      // break is turned into a row break in CalculateRowAndColumnLayout.
      ColumnWidthProperty = DependencyProperty.Register("ColumnWidth", typeof (double), typeof (UidPanel), new PropertyMetadata(280.0));
      MaxColumnsProperty = DependencyProperty.Register("MaxColumns", typeof (int), typeof (UidPanel), new PropertyMetadata(0));
      HeightUnitProperty = DependencyProperty.Register("HeightUnit", typeof (double), typeof (UidPanel));
      ShowGutterOnEdgesProperty = DependencyProperty.Register("ShowGutterOnEdges", typeof (bool), typeof (UidPanel), new PropertyMetadata(false));
      GutterProperty = DependencyProperty.Register("Gutter", typeof (double), typeof (UidPanel));
      GapBetweenColumnItemsProperty = DependencyProperty.Register("GapBetweenColumnItems", typeof (double), typeof (UidPanel));
      GapBetweenRowsProperty = DependencyProperty.Register("GapBetweenRows", typeof (double), typeof (UidPanel));
      // ColumnCount starts at 1, which matches the smallest count CalculateRowAndColumnLayout can
      // return.
      ColumnCountPropertyKey = DependencyProperty.RegisterReadOnly("ColumnCount", typeof (int), typeof (UidPanel), new PropertyMetadata(1));
      ColumnCountProperty = UidPanel.ColumnCountPropertyKey.DependencyProperty;
      // UidWidth and UidHeight default to null, which means "no size given". A child with no width
      // and no IIntegratedUidLayout column count is laid out as a full-width row.
      UidWidthProperty = DependencyProperty.RegisterAttached("UidWidth", typeof (UidSize?), typeof (UidPanel), new PropertyMetadata(null));
      UidHeightProperty = DependencyProperty.RegisterAttached("UidHeight", typeof (UidSize?), typeof (UidPanel), new PropertyMetadata(null));
      UidPanel.leftPropertyKey = DependencyProperty.RegisterAttachedReadOnly("Left", typeof (double), typeof (UidPanel), new PropertyMetadata(0.0));
      UidPanel.LeftProperty = UidPanel.leftPropertyKey.DependencyProperty;
      UidPanel.topPropertyKey = DependencyProperty.RegisterAttachedReadOnly("Top", typeof (double), typeof (UidPanel), new PropertyMetadata(0.0));
      UidPanel.TopProperty = UidPanel.topPropertyKey.DependencyProperty;
      UidPanel.rightPropertyKey = DependencyProperty.RegisterAttachedReadOnly("Right", typeof (double), typeof (UidPanel), new PropertyMetadata(0.0));
      UidPanel.RightProperty = UidPanel.rightPropertyKey.DependencyProperty;
      UidPanel.bottomPropertyKey = DependencyProperty.RegisterAttachedReadOnly("Bottom", typeof (double), typeof (UidPanel), new PropertyMetadata(0.0));
      UidPanel.BottomProperty = UidPanel.bottomPropertyKey.DependencyProperty;
      // Points the default style lookup at UidPanel, so a theme style keyed by this type applies
      // to the panel.
      FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(UidPanel), new FrameworkPropertyMetadata(typeof(UidPanel)));
    }

    /// <summary>
    /// Copies the layout settings into the dependency properties as local values. Later changes to
    /// the settings object do not reach those properties, although other settings members are read
    /// live during layout.
    /// </summary>
    public UidPanel(UidLayoutSettings layoutSettings)
    {
      _layoutSettings = layoutSettings;

      // Top alignment keeps the panel at its measured height, which is the sum of its rows,
      // instead of stretching it to the parent.
      VerticalAlignment = VerticalAlignment.Top;

      ColumnWidth = layoutSettings.MinimumColumnWidth;
      HeightUnit = layoutSettings.HeightUnit;
      MaxColumns = layoutSettings.MaximumColumnCount;
      Gutter = layoutSettings.Gutter;
      GapBetweenColumnItems = layoutSettings.GapBetweenColumnItems;
      GapBetweenRows = layoutSettings.GapBetweenRows;
    }

    public double ColumnWidth
    {
      get
      {
        return (double) GetValue(ColumnWidthProperty);
      }

      set
      {
        SetValue(ColumnWidthProperty, value);
      }
    }

    public int MaxColumns
    {
      get
      {
        return (int) GetValue(MaxColumnsProperty);
      }

      set
      {
        SetValue(MaxColumnsProperty, value);
      }
    }

    public double HeightUnit
    {
      get
      {
        return (double) GetValue(HeightUnitProperty);
      }

      set
      {
        SetValue(HeightUnitProperty, value);
      }
    }

    public bool ShowGutterOnEdges
    {
      get
      {
        return (bool) GetValue(ShowGutterOnEdgesProperty);
      }

      set
      {
        SetValue(ShowGutterOnEdgesProperty, value);
      }
    }

    public double Gutter
    {
      get
      {
        return (double) GetValue(GutterProperty);
      }

      set
      {
        SetValue(GutterProperty, value);
      }
    }

    public double GapBetweenColumnItems
    {
      get
      {
        return (double) GetValue(GapBetweenColumnItemsProperty);
      }

      set
      {
        SetValue(GapBetweenColumnItemsProperty, value);
      }
    }

    public double GapBetweenRows
    {
      get
      {
        return (double) GetValue(GapBetweenRowsProperty);
      }

      set
      {
        SetValue(GapBetweenRowsProperty, value);
      }
    }

    /// <summary>
    /// Holds the number of columns found by the last measure, not the number that fits the width on
    /// offer.
    /// </summary>
    public int ColumnCount
    {
      get
      {
        return (int) GetValue(ColumnCountPropertyKey.DependencyProperty);
      }

      // Raises ColumnCountChanged only when the value really changes, so the repeated measure
      // passes triggered from ArrangeOverride do not fire it again for the same count.
      private set
      {
        int columnCount = ColumnCount;
        if (value == columnCount) return;
        SetValue(ColumnCountPropertyKey, value);
        if (ColumnCountChanged != null)
          ColumnCountChanged(this, EventArgs.Empty);
      }
    }

    public static void SetUidWidth(UIElement element, UidSize? value)
    {
      element.SetValue(UidWidthProperty, value);
    }

    public static UidSize? GetUidWidth(UIElement element)
    {
      return (UidSize?) element.GetValue(UidWidthProperty);
    }

    public static void SetUidHeight(UIElement element, UidSize? value)
    {
      element.SetValue(UidHeightProperty, value);
    }

    public static UidSize? GetUidHeight(UIElement element)
    {
      return (UidSize?) element.GetValue(UidHeightProperty);
    }

    /// <summary>
    /// Private setters: only ArrangeOverride stores the rectangle given to a spanned child, so the
    /// matching public getters return the last arranged bounds, or 0 before the first arrange.
    /// </summary>
    private static void SetLeft(UIElement element, double value)
    {
      element.SetValue(leftPropertyKey, value);
    }

    public static double GetLeft(UIElement element)
    {
      return (double) element.GetValue(LeftProperty);
    }

    private static void SetTop(UIElement element, double value)
    {
      element.SetValue(topPropertyKey, value);
    }

    public static double GetTop(UIElement element)
    {
      return (double) element.GetValue(TopProperty);
    }

    private static void SetRight(UIElement element, double value)
    {
      element.SetValue(rightPropertyKey, value);
    }

    public static double GetRight(UIElement element)
    {
      return (double) element.GetValue(RightProperty);
    }

    private static void SetBottom(UIElement element, double value)
    {
      element.SetValue(bottomPropertyKey, value);
    }

    public static double GetBottom(UIElement element)
    {
      return (double) element.GetValue(BottomProperty);
    }


    /// <summary>
    /// Runs the same child scan as MeasureOverride but keeps neither the layouts nor ColumnCount,
    /// so it can be called at any time without changing the panel's layout state.
    /// </summary>
    public int CalculateColumnCount()
    {
      RowAndColumnLayout[] layouts;
      int numberOfColumns;
      CalculateRowAndColumnLayout(out layouts, out numberOfColumns);
      return numberOfColumns;
    }

    protected override Size MeasureOverride(Size availableSize)
    {
      // While layout is suppressed, the last desired size is returned unchanged. The cached
      // layouts are dropped when suppression ends, which forces a full pass.
      if (_suppressLayouting) return DesiredSize;

      // ArrangeOverride stores a width here when the final width differs from the measured one. It
      // is used for this one pass only and then cleared, so later measures use the parent's width
      // again.
      if (_newDesiredWidth.HasValue)
      {
        availableSize.Width = _newDesiredWidth.Value;
        _newDesiredWidth = null;
      }
      // Recorded so ArrangeOverride can tell whether this measure was already done for the width
      // it later receives.
      _measuredWidth = availableSize.Width;

      CalculateRowAndColumnLayout(out _rowAndColumnLayouts, out _calculatedNumberOfColumns);

      ColumnCount = _calculatedNumberOfColumns;

      // The group frame space and the two outer gutters are only counted when gutters show on the
      // edges. Otherwise there are ColumnCount - 1 inner gutters, for example 2 for 3 columns.
      double groupFrameSpace = ShowGutterOnEdges ? _layoutSettings.HorizontalSpaceOfGroupFrame : 0;

      int gutterCount = (ShowGutterOnEdges ? ColumnCount + 1 : ColumnCount - 1);

      // Example: 3 columns of 280 with Gutter 10 and no edge gutters give 840 + 20 = 860. The
      // panel never reports less width than this, even when less is available.
      double canvasWidth = ColumnCount * ColumnWidth + gutterCount * Gutter + groupFrameSpace;
      double maximumAvailableWidth = double.IsPositiveInfinity(availableSize.Width) ? canvasWidth : Math.Max(availableSize.Width, canvasWidth);

      double nextAvailableTop = 0;

      double calculatedGutter = 0;

      double[] bottomOfColumns = new double[_calculatedNumberOfColumns];

      // Children are visited in layout order. bottomOfColumns holds, for each column, the top at
      // which the next item there may start.
      for (int i = 0; i < _rowAndColumnLayouts.Length; i++)
      {
        var item = _rowAndColumnLayouts[i];
        // At the start of each row, the spare width of that row is shared out per column:
        // (available - columns - gutters) / (columns * 2). Example: 1000 available, 3 columns of
        // 280 and 2 gutters of 10 give (1000 - 840 - 20) / 6 = 23.33. Only spanned items below use
        // this value.
        if (item.IsRowBreak || i == 0)
        {
          int columnCountOfRow = CalculateColumnCountOfRow(_rowAndColumnLayouts, _calculatedNumberOfColumns, i);
          int calculatedRow = columnCountOfRow * 2;
          int rowGutterCount = (ShowGutterOnEdges ? columnCountOfRow + 1 : columnCountOfRow - 1);

          double rowColumnsWidth = (columnCountOfRow * ColumnWidth);
          double gutterWidth = rowGutterCount * Gutter;

          calculatedGutter = ((maximumAvailableWidth - rowColumnsWidth - gutterWidth) / calculatedRow);

        }

        // A row break raises every column bottom to nextAvailableTop plus two GapBetweenRows.
        // Example: with the previous items ending at 300 (gap included) and GapBetweenRows 8, the
        // next row starts at 316.
        if (item.IsRowBreak)
        {
          nextAvailableTop += GapBetweenRows;
          SetBottomOfColumns(bottomOfColumns, 0, _calculatedNumberOfColumns, nextAvailableTop + GapBetweenRows);
        }

        // UidBreak entries only steer rows and columns. They are never measured and take no space
        // of their own.
        if (item.Child is UidBreak) continue;


        var frameElement = item.Child as UIElement;
        if (frameElement == null)
          continue;

        // A child with height units is measured at that exact height; one without gets unlimited
        // height and keeps its own desired height.
        double calculatedHeight = item.HeightUnits.HasValue ? HeightFromHeightUnits((int)item.HeightUnits, frameElement) : double.PositiveInfinity;

        // A full-width item starts below the lowest bottom of all columns, and after it every
        // column continues from the same line.
        if (!item.ColumnSpan.HasValue)
        {
          double calculatedWidth = maximumAvailableWidth - (ShowGutterOnEdges ? 2 * Gutter : 0);

          frameElement.Measure(new Size(calculatedWidth, calculatedHeight));

          double top = MaxBottomOfColumns(bottomOfColumns, 0, _calculatedNumberOfColumns);

          double desiredHeight = frameElement.DesiredSize.Height;

          nextAvailableTop = top + desiredHeight + GapBetweenColumnItems;
          SetBottomOfColumns(bottomOfColumns, 0, _calculatedNumberOfColumns, top + desiredHeight + GapBetweenColumnItems);

        }
        else
        {
          // A span of n columns gets n widths plus n - 1 gaps of one gutter and two shares of
          // spare width. Example with the numbers above: 2 * 23.33 + 10 = 56.67, so a span of 2 is
          // 560 + 56.67 = 616.67 wide.
          double firstWidth = (2 * calculatedGutter) + Gutter;
          int columnSpan = item.ColumnSpan.Value;
          double calculatedWidth = columnSpan * ColumnWidth + (columnSpan - 1) * firstWidth;
          Size bounds = new Size(calculatedWidth, calculatedHeight);

          frameElement.Measure(bounds);

          int firstColumn = item.FirstColumn;
          // Only the spanned columns are checked, so items in other columns of the same row can
          // sit higher.
          double top = MaxBottomOfColumns(bottomOfColumns, firstColumn, columnSpan);
          
          // With height units, the fixed unit height is used even if the child asked for more or
          // less when measured.
          double height = item.HeightUnits.HasValue
                            ? HeightFromHeightUnits((int)item.HeightUnits, frameElement)
                            : frameElement.DesiredSize.Height;

          // nextAvailableTop only grows for spanned items, so after the loop it is the lowest
          // bottom seen, including the trailing GapBetweenColumnItems.
          if (nextAvailableTop < top + height + GapBetweenColumnItems)
          {
            nextAvailableTop = top + height + GapBetweenColumnItems;
          }

          SetMarginToTextView(frameElement);

          SetBottomOfColumns(bottomOfColumns, firstColumn, columnSpan, top + height + GapBetweenColumnItems);

        }
      }

      // The height is that lowest bottom. With no children it is 0, and the width is still at
      // least one column wide.
      return new Size(maximumAvailableWidth, nextAvailableTop);
    }

    /// <summary>
    /// Turns a count of height units into pixels: units times the unit height plus the gaps between
    /// them. Zero units give 0 rather than a negative gap.
    /// </summary>
    private double HeightFromHeightUnits(int heightUnits, UIElement uiElement)
    {
      if (heightUnits == 0)
        return 0;

      // Gauges, bar charts, axis line charts, buttons and graph views use a fixed 26 per unit
      // instead of HeightUnit. Example: 9 units with GapBetweenColumnItems 5 give 234 + 40 = 274.
      if (uiElement is GaugeControlView)
        return heightUnits * 26 + (heightUnits - 1) * GapBetweenColumnItems;

      if (uiElement is BarChart)
        return heightUnits * 26 + (heightUnits - 1) * GapBetweenColumnItems;

      if (uiElement is AxisLineChart)
        return heightUnits * 26 + (heightUnits - 1) * GapBetweenColumnItems;

      if (uiElement is Button)
        return heightUnits * 26 + (heightUnits - 1) * GapBetweenColumnItems;

      if (uiElement is GraphView)
        return heightUnits * 26 + (heightUnits - 1) * GapBetweenColumnItems;

      

      // Example: 3 units with HeightUnit 20 and a gap of 5 give 60 + 10 = 70.
      return heightUnits * HeightUnit + (heightUnits - 1) * GapBetweenColumnItems;
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
      // Nothing is arranged until a measure has filled the layout cache and found at least one
      // column. In that case the offered size is returned unchanged.
      if (_suppressLayouting) return finalSize;

      if (_rowAndColumnLayouts == null)
      {
        return finalSize;
      }

      if (ColumnCount <= 0 || _calculatedNumberOfColumns <= 0)
      {
        return finalSize;
      }

      // For a stretched canvas, a final width that differs from the measured width triggers a new
      // measure at that width, unless the last measure already laid out for it (the content can be
      // wider than the width on offer). Arranging waits for that pass.
      if (Math.Abs(DesiredSize.Width - finalSize.Width) > FloatCompareEpsilon && Math.Abs(_measuredWidth - finalSize.Width) > FloatCompareEpsilon && _layoutSettings.CanvasAlignment == HorizontalAlignment.Stretch)
      {
        _newDesiredWidth = finalSize.Width;
        InvalidateMeasure();
        return finalSize;
      }

      // Width left after the columns; each gutter gets at most Gutter of it. When there is one
      // column and no edge gutters, gutterCount is 0 and the division is avoided.
      double canvasSize = finalSize.Width - ColumnCount * ColumnWidth;

      int gutterCount = (ShowGutterOnEdges ? ColumnCount + 1 : ColumnCount - 1);

      double calculatedGutter = gutterCount == 0 ? 0 : Math.Min(Gutter, canvasSize / gutterCount);

      double groupFrameSpace = ShowGutterOnEdges ? _layoutSettings.HorizontalSpaceOfGroupFrame : 0;

      double guttersWidth = gutterCount * calculatedGutter;

      // The canvas is at least as wide as the final size, so rowCanvasWidth below comes out equal
      // to canvasWidth.
      double canvasWidth = Math.Max(finalSize.Width, ColumnCount * ColumnWidth + guttersWidth + groupFrameSpace);

      double nextAvailableTop = 0;

      double edgeGutter = 0;


      double[] bottomOfColumns = new double[_calculatedNumberOfColumns];
      for (int i = 0; i < _rowAndColumnLayouts.Length; i++)
      {
        var item = _rowAndColumnLayouts[i];

        // Each row recomputes calculatedGutter as a share of the spare width divided by columns *
        // 5, never below 0, so the value from before the loop only feeds canvasWidth. Example:
        // width 1000, 3 columns of 280, 2 gutters of 10 give 140 / 15 = 9.33.
        if (item.IsRowBreak || i == 0)
        {
          int columnCountOfRow = CalculateColumnCountOfRow(_rowAndColumnLayouts, _calculatedNumberOfColumns, i);
          double calculatedRow = columnCountOfRow * 5;
          int rowGutterCount = (ShowGutterOnEdges ? columnCountOfRow + 1 : columnCountOfRow - 1);
          double rowCanvasWidth = Math.Max(finalSize.Width, canvasWidth);
          double rowColumnsWidth = (columnCountOfRow * ColumnWidth);
          double gutterWidth = rowGutterCount * Gutter;

          calculatedGutter = Math.Max(0, (rowCanvasWidth - rowColumnsWidth - gutterWidth) / calculatedRow);
          edgeGutter = ShowGutterOnEdges ? Gutter : 0;
        }

        // Same row break step as in MeasureOverride, so tops match the measured height.
        // ColumnCount equals _calculatedNumberOfColumns here because measure sets it from that
        // value.
        if (item.IsRowBreak)
        {
          nextAvailableTop += GapBetweenRows;
          SetBottomOfColumns(bottomOfColumns, 0, ColumnCount, nextAvailableTop + GapBetweenRows);
        }

        if (item.Child is UidBreak) continue;


        var frameElement = item.Child as UIElement;
        if (frameElement == null)
          continue;

        if (!item.ColumnSpan.HasValue)
        {
          // Full-width items use their measured desired height, span the canvas minus any edge
          // gutters and start at the edge gutter.
          double fullRowWidth = canvasWidth - (ShowGutterOnEdges ? 2 * Gutter : 0);

          Double fullRowTop = MaxBottomOfColumns(bottomOfColumns, 0, ColumnCount);

          Double fullRowHeight = frameElement.DesiredSize.Height;
          nextAvailableTop = fullRowTop + fullRowHeight + GapBetweenColumnItems;
          SetBottomOfColumns(bottomOfColumns, 0, ColumnCount, fullRowTop + fullRowHeight + GapBetweenColumnItems);

          frameElement.Arrange(new Rect(edgeGutter, fullRowTop, fullRowWidth, fullRowHeight));
        }
        else
        {
          int firstColumn = item.FirstColumn;
          int columnSpan = item.ColumnSpan.Value;

          // Once any child spans more than one column, this flag stays set. Children arranged
          // after that point, including those in every later arrange, use the gutter-based left
          // position.
          if (columnSpan != 1 && columnSpan != 0 && !_IsColumnSpanAppear)
          {
            _IsColumnSpanAppear = true;
          }

          Double top = MaxBottomOfColumns(bottomOfColumns, firstColumn, columnSpan);

          Double height = item.HeightUnits.HasValue ? HeightFromHeightUnits((int)item.HeightUnits, frameElement) : frameElement.DesiredSize.Height;

          if (nextAvailableTop < top + height + GapBetweenColumnItems)
          {
            nextAvailableTop = top + height + GapBetweenColumnItems;
          }

          SetMarginToTextView(frameElement);
          SetBottomOfColumns(bottomOfColumns, firstColumn, columnSpan, top + height + GapBetweenColumnItems);


          // Step between column starts is one gutter plus five spare-width shares. Example with
          // the numbers above: 5 * 9.33 + 10 = 56.67, so column 2 starts at 2 * 336.67 + 9.33 =
          // 682.67 with no edge gutter.
          double firstWidth = (5 * calculatedGutter) + Gutter;
          double left = (firstColumn * (ColumnWidth + firstWidth) + 5);

          if (_IsColumnSpanAppear)
          {
            left = edgeGutter + firstColumn * (ColumnWidth + firstWidth) + calculatedGutter;
          }
          else
          {
            // Without a multi-column span, columns sit at fixed steps. Example: ColumnWidth 280
            // and column 2 give 2 * 282.5 + 10 + 5 = 580, and column 0 starts at 5.
            if (firstColumn != 0)
              left = firstColumn * (ColumnWidth + 2.5) + (firstColumn * 5 + 5);
          }

          // Same span width formula as in measure, but with the arrange-time gutter share. The
          // rectangle is also stored in the read-only attached bounds before the child is
          // arranged.
          double spanWidth = columnSpan * ColumnWidth + (columnSpan - 1) * firstWidth;
          Rect size = new Rect(left, top, spanWidth, height);

          SetLeft(frameElement, size.Left);
          SetTop(frameElement, size.Top);
          SetRight(frameElement, size.Right);
          SetBottom(frameElement, size.Bottom);

          frameElement.Arrange(size);
        }

      }
      // Reports the full canvas width and the lowest bottom, which may be more than the size on
      // offer.
      return new Size(canvasWidth, nextAvailableTop);
    }

    /// <summary>
    /// For a TextView, draws its text on one line with its font, culture and flow direction. If
    /// that line is wider than the width the view asked for, the view's margin is set to zero so
    /// the text gets the whole cell.
    /// </summary>
    private void SetMarginToTextView(UIElement uiElement)
    {
      if (uiElement is TextView)
      {
        Typeface _typeface = new Typeface((uiElement as TextView).FontFamily,
                                      (uiElement as TextView).FontStyle,
                                      (uiElement as TextView).FontWeight,
                                      (uiElement as TextView).FontStretch);
        FormattedText _textInfo = new FormattedText(
                                   (uiElement as TextView).Text,
                                   Thread.CurrentThread.CurrentCulture,
                                   (uiElement as TextView).FlowDirection,
                                   _typeface,
                                   (uiElement as TextView).FontSize,
                                   (uiElement as TextView).Foreground);

        if (_textInfo.Width > (uiElement as TextView).DesiredSize.Width)
        {
          (uiElement as TextView).Margin = new Thickness(0, 0, 0, 0);
        }
      }
    }

    /// <summary>
    /// Finds how many columns the row starting at the given index uses. It scans forward until the
    /// next row break, and the row break that opened the row is not counted. The result is at least
    /// 1. Example: an item at column 0 spanning 2, then a column break at column 1 and an item
    /// there spanning 1, give max(2, 2, 2) = 2.
    /// </summary>
    private static int CalculateColumnCountOfRow(RowAndColumnLayout[] rowAndColumnLayouts, int maximumAvailableColumns, int indexOfFirstItemInRow)
    {
      int numberOfColumns = 1;
      int index = indexOfFirstItemInRow;
      while (index < rowAndColumnLayouts.Length)
      {
        RowAndColumnLayout item = rowAndColumnLayouts[index];
        if (item.IsRowBreak)
        {
          if (index != indexOfFirstItemInRow)
            break;

          // A UidBreak that opened the row adds no columns, unlike a full-width child that opened
          // it.
          if (item.Child is UidBreak)
          {
            // Skip the current, since we started our set of items with a row break:
            index++;
            continue;
          }
        }

        int requiredColumnCount = 0;
        if (item.IsColumnBreak)
        {
          requiredColumnCount = item.FirstColumn + 1;
        }
        else
        {
          // The layout's final entry, at column 0 with a span other than 1, makes the row use
          // every column. requiredColumnCount stays 0, so no later entry can lower the result.
          if (rowAndColumnLayouts.Length - 1 == index && item.FirstColumn == 0 && item.ColumnSpan.HasValue && item.ColumnSpan != 1)
          {
            // This is a last column. Expand it to take all available width.
            numberOfColumns = maximumAvailableColumns;
          }
          else
          {
            // Addition binds tighter than ??, so a null span makes the sum null and a full-width
            // item claims maximumAvailableColumns.
            requiredColumnCount = item.FirstColumn + item.ColumnSpan ?? maximumAvailableColumns;
          }
        }

        if (requiredColumnCount > numberOfColumns)
          numberOfColumns = requiredColumnCount;

        index++;
      }
      return numberOfColumns;
    }

    /// <summary>
    /// Callers pass ranges inside the array, because CalculateRowAndColumnLayout raises the column
    /// count to cover every first column plus span. A span of 0 changes nothing.
    /// </summary>
    private static void SetBottomOfColumns(double[] bottomOfColumns, int first, int span, double newValue)
    {
      int last = first + span - 1;
      for (int i = first; i <= last; i++)
      {
        bottomOfColumns[i] = newValue;
      }
    }

    /// <summary>
    /// Starts from 0, so an empty range or all-zero bottoms place the item at the top of the panel.
    /// </summary>
    private static double MaxBottomOfColumns(double[] bottomOfColumns, int first, int span)
    {
      int last = first + span - 1;
      double maxValue = 0;
      for (int i = first; i <= last; i++)
      {
        double value = bottomOfColumns[i];
        if (value > maxValue)
          maxValue = value;
      }
      return maxValue;
    }

    /// <summary>
    /// Builds exactly one entry per child, in Children order. Ordinary children share the current
    /// column and stack down it; only column breaks move to the next column. numberOfColumns
    /// becomes the largest first column plus span, and never less than 1.
    /// </summary>
    private void CalculateRowAndColumnLayout(out RowAndColumnLayout[] layouts, out int numberOfColumns)
    {
      layouts = new RowAndColumnLayout[Children.Count];
      numberOfColumns = 1;

      int currentColumn = 0;
      int i = 0;
      bool previousStartedNewRow = false;
      foreach (var uiElementObject in Children)
      {
        // A flag set while handling the previous child makes this child's entry a row break, so
        // one decision can carry over to the next child.
        bool startNewRow = previousStartedNewRow;
        previousStartedNewRow = false;
        if (uiElementObject is UidBreak)
        {
          var uidBreak = (UidBreak)uiElementObject;

          // A column break is turned into a row break when the next column would reach MaxColumns.
          // Otherwise the code looks one child ahead: if that child's span, taken as 1 when there
          // is none or no next child, would reach MaxColumns, the child after the break starts a
          // new row.
          bool adjustedBreakToNewRow = uidBreak.Type == BreakType.RowBreak;
          if (!adjustedBreakToNewRow)
          {
            if (currentColumn + 1 >= MaxColumns)
            {
              adjustedBreakToNewRow = true;
            }
            else
            {
              int? nextColumnSpan = i + 1 < Children.Count ? CalculateColumnSpan(Children[i + 1]) : 1;
              previousStartedNewRow = currentColumn + (nextColumnSpan ?? 1) >= MaxColumns;
            }
          }

          if (adjustedBreakToNewRow)
          {
            // A row break entry resets placement to column 0 and carries no span or height.
            layouts[i++] = new RowAndColumnLayout(uiElementObject, 0, 0, null, true, false);
            currentColumn = 0;
          }
          else
          {
            currentColumn++;
            // A column break sits in the column it opens. When the look-ahead demands a new row,
            // placement returns to column 0 after that column has been counted.
            layouts[i++] = new RowAndColumnLayout(uiElementObject, 0, currentColumn, null, startNewRow, true);
            if (numberOfColumns < currentColumn + 1)
              numberOfColumns = currentColumn + 1;

            if (previousStartedNewRow)
              currentColumn = 0;
          }
        }
        else
        {
          var uiElement = uiElementObject as UIElement;
          if (uiElement == null)
          {
            // A child that is not a UIElement gets an entry without span or height, and both
            // layout passes skip it.
            layouts[i++] = new RowAndColumnLayout(uiElementObject, null, currentColumn, null, false, false);
          }
          else
          {
            var height = GetUidHeight(uiElement);
            int? heightUnits;
            // Gauges use their own height table. Example: a SMALL gauge gets 9 units, where other
            // children get 7.
            if (uiElement is GaugeControlView)
            {
              heightUnits = height.HasValue ? NumberOfHeightUnitsForGaugeEddHeight(height.Value) : (int?)null;
            }
            else
            {
              heightUnits = height.HasValue ? NumberOfHeightUnitsForEddHeight(height.Value) : (int?)null;
            }
            int? columnSpan = null;
            bool spanRow = false;
            // An IIntegratedUidLayout column count, raised to at least 1, takes priority over the
            // UidWidth attached value. SpanRow forces a full row whatever span is found.
            var integratedUidLayout = uiElement as IIntegratedUidLayout;
            if (integratedUidLayout != null)
            {
              int? columnCount = integratedUidLayout.ColumnCount;
              if (columnCount.HasValue)
              {
                columnSpan = Math.Max(1, columnCount.Value);
              }
              spanRow = integratedUidLayout.SpanRow;
            }

            if (!columnSpan.HasValue)
            {
              UidSize? width = GetUidWidth(uiElement);
              if (width.HasValue)
              {
                if (uiElement is GaugeControlView)
                {
                  columnSpan = ColumnSpanForGaugeEddWidth(width.Value);
                }
                else
                {
                  columnSpan = ColumnSpanForEddWidth(width.Value);
                }
              }
            }

            if (!columnSpan.HasValue || spanRow)
            {
              // No width is available, so it must be a a full width item
              layouts[i++] = new RowAndColumnLayout(uiElementObject, heightUnits, currentColumn, null, true, false);
              // Child after a full-width item starts a new row at column 0.
              currentColumn = 0;
              previousStartedNewRow = true;
            }
            else
            {
              layouts[i++] = new RowAndColumnLayout(uiElementObject, heightUnits, currentColumn, columnSpan, startNewRow, false);
            }

            // Only spanned children widen the grid. Example: a span of 3 starting at column 2
            // makes at least 5 columns.
            if (columnSpan.HasValue && numberOfColumns < currentColumn + columnSpan.Value)
              numberOfColumns = currentColumn + columnSpan.Value;
          }
        }
      }
    }

    /// <summary>
    /// Span a child would take, found the same way as in CalculateRowAndColumnLayout. It returns
    /// null for SpanRow children and for children with no span information, which the look-ahead
    /// treats as 1.
    /// </summary>
    private static int? CalculateColumnSpan(UIElement uiElement)
    {
      var integratedUidLayout = uiElement as IIntegratedUidLayout;
      if (integratedUidLayout != null)
      {
        if (integratedUidLayout.SpanRow)
          return null;

        var columnCount = integratedUidLayout.ColumnCount;
        if (columnCount.HasValue)
          return Math.Max(1, columnCount.Value);
      }

      var width = GetUidWidth(uiElement);
      if (width.HasValue)
      {
        if (uiElement is GaugeControlView)
        {
          return ColumnSpanForGaugeEddWidth(width.Value);
        }

        return ColumnSpanForEddWidth(width.Value);
      }

      return null;
    }

    /// <summary>
    /// Maps a width size to a column span from 1 to 5. Sizes not listed give 1.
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
    /// Maps a height size to a number of height units that grows with size. Sizes not listed give
    /// 1.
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
    /// Gives the same span as ColumnSpanForEddWidth for each size.
    /// </summary>
    private static int? ColumnSpanForGaugeEddWidth(UidSize width)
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
    /// Gauges get at least 9 units for every size up to LARGE. Sizes not listed give 7.
    /// </summary>
    private static int? NumberOfHeightUnitsForGaugeEddHeight(UidSize height)
    {
      switch (height)
      {
        case UidSize.XXX_SMALLL:
        case UidSize.XX_SMALL:
        case UidSize.X_SMALL:
        case UidSize.SMALL:
        case UidSize.MEDIUM:
        case UidSize.LARGE:
          return 9;

        case UidSize.X_LARGE:
          return 11;

        case UidSize.XX_LARGE:
          return 13;
        default:
          return 7;
      }
    }

    /// <summary>
    /// Immutable result for one child. ColumnSpan is null for full-width items and breaks,
    /// HeightUnits is null when no height is fixed, and IsRowBreak marks an entry that starts a new
    /// row.
    /// </summary>
    private struct RowAndColumnLayout
    {
      private readonly object _child;
      private readonly int? _heightUnits;
      private readonly int _firstColumn;
      private readonly int? _columnSpan;
      private readonly bool _isRowBreak;
      private readonly bool _isColumnBreak;

      public RowAndColumnLayout(object child,  int? heightUnits, int firstColumn, int? columnSpan, bool isRowBreak, bool isColumnBreak)
      {
        _child = child;
        _heightUnits = heightUnits;
        _firstColumn = firstColumn;
        _columnSpan = columnSpan;
        _isRowBreak = isRowBreak;
        _isColumnBreak = isColumnBreak;
      }

      public object Child
      {
        get
        {
          return _child;
        }
      }

      public int? HeightUnits
      {
        get
        {
          return _heightUnits;
        }
      }

      public int FirstColumn
      {
        get
        {
          return _firstColumn;
        }
      }

      public int? ColumnSpan
      {
        get
        {
          return _columnSpan;
        }
      }

      public bool IsRowBreak
      {
        get
        {
          return _isRowBreak;
        }
      }

      public bool IsColumnBreak
      {
        get
        {
          return _isColumnBreak;
        }
      }
    }

    /// <summary>
    /// Runs its action on the first Dispose only, so disposing twice does not end suppression or
    /// invalidate layout twice.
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
        if (_disposed)
        {
          return;
        }

        _disposed = true;

        _disposeAction.Invoke();
      }
    }

    /// <summary>
    /// Filled by MeasureOverride and read by ArrangeOverride; null means no usable measure, and
    /// arrange then does nothing.
    /// </summary>
    private RowAndColumnLayout[] _rowAndColumnLayouts;
    private int _calculatedNumberOfColumns;
    private const double FloatCompareEpsilon = 1E-10;

    /// <summary>
    /// Width requested by ArrangeOverride for the next measure; null when no remeasure at a new
    /// width is pending.
    /// </summary>
    private double? _newDesiredWidth;

    private double _measuredWidth;

    private bool _suppressLayouting;

    private bool _IsColumnSpanAppear;

    /// <summary>
    /// Stops measure and arrange until the returned object is disposed. Disposing clears the cached
    /// layouts and invalidates measure, so the next pass rebuilds everything from the current
    /// children.
    /// </summary>
    internal IDisposable SuppressLayouting()
    {
      _suppressLayouting = true;
      return new DisposableContext(() =>
                                     {
                                       _suppressLayouting = false;
                                       _rowAndColumnLayouts = null;
                                       InvalidateMeasure();
                                     });
    }

    public event EventHandler ColumnCountChanged;
  }
}
