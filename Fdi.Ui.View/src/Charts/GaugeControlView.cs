/*
 * Shows the visible sources of a chart view model as circular gauges, one per vertical-axis group,
 * with a needle per parameter and coloured bands for limit, warning and error sources. A
 * ChartUpdated event tears down the previous build and rebuilds everything. Sources are grouped by
 * axis, and each group gets a grid panel with a header and a gauge in its own column. Needles are
 * Path shapes named from the parameter node path and kept in the gauge's Tag. A ChartRefreshed
 * event, moved onto the UI thread if needed, rebuilds a gauge's bands when its group's band
 * sources have changed, then pushes parsed parameter values into the matching needles through
 * CurrentValueList. Legend items of all gauges share one list placed beside or below the gauges,
 * and Dispose undoes the subscriptions and disposes the legend items, gauges and view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using Fdi.Ui.Common.Utilities;
using uFdiDtm.DataContracts.ActionManagement;
using Fdi.Ui.View.Controls;
using Fdi.Ui.View.GaugeControl;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.Charts
{
    /// <summary>
    ///     Interaction logic for GaugeControlView.xaml
    /// </summary>
    public partial class GaugeControlView : IDisposable
    {
        /// <summary>
        /// Owned by this view: Dispose unsubscribes from it and also disposes it.
        /// </summary>
        private readonly IChartViewModel _viewModel;

        /// <summary>
        /// Default-colour index shared by every needle and band and passed by reference to
        /// Palette.GetLineColor; UninitializeChart resets it to 0, so each rebuild starts the
        /// default colours from the same point.
        /// </summary>
        private int _defaultLineColorIndex;
        /// <summary>
        /// Legend entries of all gauges together; each ChartSeriesDataItem is disposed in
        /// UninitializeChart before the list is cleared for the next build.
        /// </summary>
        private readonly List<ChartSeriesDataItem> _LegendItemsSource = new List<ChartSeriesDataItem>();
        /// <summary>
        /// True once a build has run, so the next ChartUpdated tears the previous gauges down
        /// first.
        /// </summary>
        private bool _initialized;
        private bool disposed;
        /// <summary>
        /// Holds the gauge being built inside InitializeChart and afterwards the last one built.
        /// OnCreateShape, BuildGaugeScale and AxisPropertyChanged act on this field, and a null
        /// value makes OnChartRefreshed return at once.
        /// </summary>
        private CircularGaugeControl _Gauge = null;
        private ItemsControl _LegendItems = null;
       
        /// <summary>
        /// Record the GaugeType and LegendVisibility read from the GaugeStyle setters in
        /// CreateGaugeControl.
        /// </summary>
        private GaugeType _GaugeType;
        private Visibility _GaugeLegendVisibility;
        /// <summary>
        /// All gauges of the current build in axis-group order, so index i pairs with group i of
        /// GroupSourcesByAxis in OnChartRefreshed; a new list is created on every build.
        /// </summary>
        private List<CircularGaugeControl> _GaugeList;

        /// <summary>
        /// Scratch list for OnChartRefreshed: it is reset for every gauge and source group and
        /// collects the needles whose values were just set.
        /// </summary>
        private ObservableCollection<CustomTuple<Path, PointerValues>> _CustomNeedleCollection;

        public GaugeControlView(IChartViewModel viewModel, ResourceManager resourceManager)
        {
            _viewModel = viewModel;
            // The language is set before InitializeComponent so that XAML bindings and formatting
            // use the view model's culture instead of the WPF default language.
            var culture = _viewModel.CurrentCulture.Name;
            this.SetValue(FrameworkElement.LanguageProperty, System.Windows.Markup.XmlLanguage.GetLanguage(culture));
            InitializeComponent();

            DataContext = viewModel;

            // Updates trigger a full rebuild, while refreshes only renew band ranges and needle
            // values; nothing is drawn until the first ChartUpdated.
            viewModel.ChartUpdated += OnChartUpdated;
            viewModel.ChartRefreshed += OnChartRefreshed;
        }

        /// <summary>
        /// Needles of the gauge currently being built, each a Path paired with its PointerValues.
        /// InitializeChart starts a new collection per gauge and stores it in that gauge's Tag,
        /// where OnChartRefreshed finds it again.
        /// </summary>
        public ObservableCollection<CustomTuple<Path, PointerValues>> CollectionNeedle { get; set; }

        private void OnChartUpdated(object sender, EventArgs e)
        {
            if (disposed) { return; }

            // Teardown must come first. InitializeChart appends new panels to GaugesPlaceHolder
            // and new entries to the legend list, so without it the old gauges and legend rows
            // would stay beside the new ones.
            if (_initialized)
                UninitializeChart();
            InitializeChart();
            _initialized = true;
        }

        private void OnChartRefreshed(object sender, EventArgs e)
        {
            OnChartRefreshed();
        }

        private void OnChartRefreshed()
        {
            // No gauge exists before the first build or after a teardown. A gauge whose style
            // lookup found neither GaugeStyle nor CloneGaugeStyle is not refreshed either.
            if(_Gauge == null || _Gauge.Style == null) { return; }
            List<IChartSourceViewModel> newbandCollection;
            // WPF elements may only be touched on their dispatcher thread, so calls from other
            // threads are re-queued in the else branch and run there later.
            if (Dispatcher.CheckAccess())
            {
                // A disabled view skips the refresh; its values change again only on a later
                // refresh once it is enabled.
                if (!IsEnabled) { return; }
                var visibleSources =
                    _viewModel.Sources.Where(source => source.IsVisible && source.Parameters != null && source.Parameters.Count > 0);
                // Grouped exactly as in InitializeChart, so group i matches gauge i of _GaugeList
                // as long as the visible sources are unchanged since the build.
                var sources = GroupSourcesByAxis(visibleSources).ToList();
                if (sources == null || sources.Count <= 0 || sources[0].Item2 == null) { return; }
                //BANDRANGE PROPERTIES
                // Each gauge compares and takes the bands of its own axis group; the gauges are
                // built in the order of the groups.
                for (int gaugeIndex = 0; gaugeIndex < _GaugeList.Count && gaugeIndex < sources.Count; gaugeIndex++)
                {
                    var bandGauge = _GaugeList[gaugeIndex];
                    newbandCollection = new List<IChartSourceViewModel>();
                    sources[gaugeIndex].Item2.ForEach(nb =>
                    {
                        if (nb.LineType != null &&
                           (nb.LineType == LineTypeT.GuageLimitLine ||
                           nb.LineType == LineTypeT.GuageLimitLine1 ||
                           nb.LineType == LineTypeT.GuageWarningRange ||
                           nb.LineType == LineTypeT.GuageErrorRange))
                        { newbandCollection.Add(nb); }
                    });

                    // The gauge is marked for a rebuild on any of these: a different band count, a
                    // drawn band whose name has no matching source, a changed limit, or a changed
                    // colour.
                    bool IsBandRangeChanged = false;

                    if (newbandCollection.Count < bandGauge.BandRangeCollection.Count
                        || newbandCollection.Count > bandGauge.BandRangeCollection.Count)
                    {
                        IsBandRangeChanged = true;
                    }
                    else
                    {
                        bandGauge.BandRangeCollection.ToList().ForEach((b) =>
                        {
                            var item = newbandCollection.Where(nb => nb.Name == b.Name).FirstOrDefault();
                            // && binds tighter than ||, so this reads as: no source with that
                            // name, or (first parameter present and its value differs from the
                            // limit), or a line colour that differs.
                            if (item == null || item.Parameters[0] != null && item.Parameters[0].Value != b.Limit
                            ||(item.LineColor != null && item.LineColor.Value != b.Color)) {IsBandRangeChanged = true; }
                        });
                    }
                    if (IsBandRangeChanged)
                    {
                        // The bands are rebuilt from scratch in ascending limit order, e.g. limits
                        // 80, 20, 50 become bands at 20, 50, 80; sources without a first parameter
                        // or a line colour are left out.
                        bandGauge.BandRangeCollection = new ObservableCollection<BandRange>();
                        newbandCollection = newbandCollection.OrderBy(a => a.Parameters[0].Value).ToList();
                        foreach (var ele in newbandCollection)
                        {
                            if (ele.LineType != null && ele.LineType == LineTypeT.GuageLimitLine ||
                                ele.LineType == LineTypeT.GuageLimitLine1 ||
                                ele.LineType == LineTypeT.GuageWarningRange ||
                                ele.LineType == LineTypeT.GuageErrorRange)
                            {
                                if (ele.Parameters[0] != null && ele.LineColor != null)
                                {
                                    bandGauge.BandRangeCollection.Add(new BandRange
                                        {
                                            Name = ele.Name,
                                            Color = ele.LineColor == null ? Colors.Transparent : ele.LineColor.Value,
                                            Limit = ele.Parameters[0] == null ? double.NaN : ele.Parameters[0].Value,
                                        });
                                }
                            }
                        }
                        // The range indicator is repainted only when something changed.
                        bandGauge.DrawRangeIndicator();
                        bandGauge.UpdateLayout();
                    }
                }

                // Every gauge is checked against every source group, but needles are matched by
                // name only within the gauge's own needle collection (its Tag), so only needles
                // built for that gauge receive values.
                foreach (var gauge in _GaugeList)
                {
                    foreach (var source in sources)
                    {
                        // Reset per group, so CurrentValueList ends up with the matches of the
                        // last group that had any for this gauge; a group with no matches leaves
                        // it untouched.
                        this._CustomNeedleCollection = new ObservableCollection<CustomTuple<Path, PointerValues>>();
                        foreach (var gaugeSource in source.Item2)
                        {
                            // OnCreateShape sets Tag to the needle Path, so only sources that got
                            // a needle during the build are considered; this includes limit
                            // sources, whose needles are transparent.
                            if (gaugeSource.Tag != null)
                            {

                                var gaugeNeedles = gauge.Tag as ObservableCollection<CustomTuple<Path, PointerValues>>;

                                foreach (var param in gaugeSource.Parameters)
                                {
                                    // Needle names are the third '/'-separated segment of the
                                    // parameter's NodePath, the same rule AddDataLine and
                                    // AddLimitLine use when naming them; e.g. x/y/z gives z.
                                    var Match = gaugeNeedles.Where(whr => whr.Item1.Name == param.NodePath.Split('/')[2]).ToList();
                                    if (Match != null)
                                    {
                                        foreach (var item in Match)
                                        {
                                            // NaN is stored when the parameter has no value or
                                            // style change state, or when its text cannot be
                                            // parsed (see OnLoadPointerValue).
                                            item.Item2.NewValue = OnLoadPointerValue(param);
                                            _CustomNeedleCollection.Add(item);
                                        }
                                    }
                                    if (_CustomNeedleCollection != null && _CustomNeedleCollection.Count() > 0)
                                    {
                                        // A fresh copy replaces the gauge's list each time instead
                                        // of handing it the scratch collection itself.
                                        gauge.CurrentValueList = new ObservableCollection<CustomTuple<Path, PointerValues>>(_CustomNeedleCollection);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // BeginInvoke queues the same method on the UI thread and returns without waiting.
                Dispatcher.BeginInvoke(new Action(() => { OnChartRefreshed(); }));
            }
        }
        
        /// <summary>
        /// Builds one gauge per vertical axis group, placing them side by side in the uniform grid.
        /// _Gauge ends up holding the last gauge built; the band logic of a refresh works on each
        /// gauge of _GaugeList with its own group.
        /// </summary>
        private void InitializeChart()
        {
            // Column for the next gauge panel; each panel takes one column of the uniform grid.
            int currentColumn = 0;
            var visibleSources =
                _viewModel.Sources.Where(source => source.IsVisible && source.Parameters != null &&
                                                   source.Parameters.Count > 0);
            var sources = GroupSourcesByAxis(visibleSources).ToList();
            if (sources == null) { return; }
            _GaugeList = new List<CircularGaugeControl>();
            int _columns = 0;
            foreach (var item in sources)
            {
                if (item != null)
                {
                    CollectionNeedle = new ObservableCollection<CustomTuple<Path, PointerValues>>();
                    // Removed again in UninitializeChart before the next build.
                    if (item.Item1 != null) { item.Item1.PropertyChanged += AxisPropertyChanged; }
                    var gaugePanel = CreateGaugePanel();
                    var gaugeHeader = CreateGaugeHeader(item, sources.Count());
                    // A non-empty header moves the whole gauge area down by 10 units.
                    if (!String.IsNullOrEmpty(gaugeHeader.Text))
                    {
                        GaugesPlaceHolder.Margin = new Thickness(2, 10, 0, 0);
                    }
                    // Assigned to the field before anything else, because BuildGaugeScale and
                    // OnCreateShape work on _Gauge rather than on a parameter.
                    _Gauge = CreateGaugeControl();
                    if(_Gauge != null)
                    {
                        // GaugeType comes from the style applied in CreateGaugeControl. A half
                        // gauge sweeps 210° from 165° and shows units in the shared
                        // IC_NeedleValues list; the full gauge sweeps 300° from 120° and shows
                        // units as dial text instead.
                        if (_Gauge.GaugeType == GaugeType.HalfGauge)
                        {
                            _Gauge.ScaleRadius = 75;
                            _Gauge.ScaleLabelRadius = 60;
                            _Gauge.ScaleStartAngle = 165;
                            _Gauge.ScaleSweepAngle = 210;
                            IC_NeedleValues.Visibility = Visibility.Visible;
                            IC_NeedleValues.Margin = new Thickness(5, 0, 5, 5);
                            _Gauge.Margin = new Thickness(5, 10, 5, 0);
                            IC_NeedleValues.Tag = item?.Item1?.Units;
                            _Gauge.DialText = string.Empty;
                            _Gauge.DialTextTooltip = string.Empty;


                        }
                        else
                        {
                            _Gauge.ScaleSweepAngle = 300;
                            _Gauge.ScaleRadius = 78;
                            _Gauge.ScaleLabelRadius = 57;
                            _Gauge.ScaleStartAngle = 120;
                            IC_NeedleValues.Visibility = Visibility.Hidden;
                            _Gauge.Margin = new Thickness(5, 2, 5, 2);
                            _Gauge.DialText = item?.Item1?.Units;
                            // The tooltip is the label and help on two lines; null parts become
                            // empty strings in the concatenation.
                            _Gauge.DialTextTooltip = item?.Item1?.AxisLabel + "\n" + item?.Item1?.Help;
                        }
                        _Gauge.HorizontalAlignment = HorizontalAlignment.Center;
                        _Gauge.VerticalAlignment = VerticalAlignment.Top;
                        // Named after the first source of the group; every group has at least one
                        // source, since GroupSourcesByAxis creates each group with one.
                        _Gauge.Name = item.Item2[0]?.Name;
                        // Must come after _Gauge is assigned. A null axis, from a source without a
                        // vertical axis, takes the default-division path.
                        BuildGaugeScale(item.Item1);
                        gaugePanel.Children.Add(gaugeHeader);
                        gaugePanel.Children.Add(_Gauge);
                        Grid.SetRow(gaugeHeader, 0);
                        Grid.SetRow(_Gauge, 1);
                        GaugesPlaceHolder.Children.Add(gaugePanel);
                        // The panel takes the current column, then the column index advances.
                        Grid.SetColumn(gaugePanel, currentColumn++);
                        _columns++;
                        if (item.Item2 != null)
                        {
                            foreach (var source in item.Item2)
                            {
                                // Limit, warning and error sources become bands plus an invisible
                                // needle; every other source becomes a visible needle.
                                if (source.LineType != null && (source.LineType == LineTypeT.GuageLimitLine ||
                                                                source.LineType == LineTypeT.GuageLimitLine1 ||
                                                                source.LineType == LineTypeT.GuageWarningRange ||
                                                                source.LineType == LineTypeT.GuageErrorRange))
                                {
                                    AddLimitLine(source, _Gauge);
                                    continue;
                                }

                                AddDataLine(source, _Gauge);
                            }
                        }
                        // Tag now holds the needle collection, replacing the view reference set in
                        // CreateGaugeControl; OnChartRefreshed reads it back with an as-cast.
                        _Gauge.Tag = CollectionNeedle;
                        _Gauge.CurrentValueList = new ObservableCollection<CustomTuple<Path, PointerValues>>(CollectionNeedle);
                        _GaugeList.Add(_Gauge);

                        // Only data needles are listed, because limit needles are filled with the
                        // Brushes.Transparent instance itself and the reference comparison drops
                        // them. IC_NeedleValues is a single element, so after the loop it lists
                        // the needles of the last group.
                        IC_NeedleValues.ItemsSource = CollectionNeedle.Where(whr => whr.Item1.Fill != Brushes.Transparent);
                        // Runs a refresh for the gauges built so far, so values and bands show
                        // without waiting for the next ChartRefreshed.
                        OnChartRefreshed();

                    }
                }
            }
            // Only the last gauge built is drawn here.
            _Gauge?.DrawRangeIndicator();
            // Legend visibility is read from the last gauge, and the legend layout depends on how
            // many gauges were placed.
            if (_Gauge?.LegendVisibility == Visibility.Visible)
            {
                UpdateLegendPlacement(_columns);
            }
            // One column per gauge placed, e.g. three axis groups give three equal columns.
            GaugesPlaceHolder.Columns = _columns;
        }
        private void AxisPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A change of axis units or bounds clears the bands of the last built gauge only. The
            // next refresh then finds a count mismatch and rebuilds them if that gauge's group
            // still has band sources.
            if (e.PropertyName == "Units" || e.PropertyName == "Maximum" || e.PropertyName == "Minimum")
            {
                _Gauge?.BandRangeCollection.Clear();
            }
        }
        private void AddDataLine(IChartSourceViewModel gaugeSource, CircularGaugeControl gauge)
        {
            // Nothing is added when the first parameter is hidden, even if later parameters are
            // visible.
            if (gaugeSource.Parameters == null || gaugeSource.Parameters.Count <= 0 || !gaugeSource.Parameters[0].IsVisible) { return; }
            foreach (var parameter in gaugeSource.Parameters)
            {
                // Small charts use 10-point text; otherwise the control's own FontSize is used.
                var fontSize = _viewModel.Height == SizeT.Small ? 10d : FontSize;
                var lineColorBrush = Palette.GetLineColor(gaugeSource.LineColor, ref _defaultLineColorIndex);
                var item = new ChartSeriesDataItem(gaugeSource, parameter, lineColorBrush, true, fontSize);
                var needle = OnCreateShape(lineColorBrush, gaugeSource);
                needle.ToolTip = item?.Label + "\n" + item?.Help;
                // This name is the key OnChartRefreshed uses to find the needle, so parameters
                // whose paths share the third segment share a key.
                needle.Name = parameter.NodePath.Split('/')[2];
                // The needle shows and hides with the legend item's ValueVisibility.
                var valueBinding = new Binding { Source = item, Path = new PropertyPath(nameof(ChartSeriesDataItem.ValueVisibility)) };
                needle.SetBinding(VisibilityProperty, valueBinding);
                // Holds NaN values until a refresh parses a real one.
                CollectionNeedle.Add(new CustomTuple<Path, PointerValues>(needle, new PointerValues(double.NaN, double.NaN)));
                _LegendItemsSource.Add(item);
            }
        }

        private Path OnCreateShape(SolidColorBrush lineColorBrush, IChartSourceViewModel gaugeSource)
        {
            // The fixed polygon is stretched to PointerLength by PointerThickness of the current
            // _Gauge, so _Gauge must be set before this is called. Its origin is the left middle,
            // and it is shifted by half its length, e.g. 69 / 2 = 34.5 with the default
            // PointerLength.
            var internalPointer = new System.Windows.Shapes.Path()
            {
                Stroke = lineColorBrush,
                StrokeThickness = 1,
                Width = _Gauge.PointerLength,
                Height = _Gauge.PointerThickness,
                Fill = lineColorBrush,
                Data = Geometry.Parse("M1,1 L1,10 156.63204,10.108758 156.63243,1.1332366 z"),
                RenderTransformOrigin = new Point(0, 0.5),
                RenderTransform = OnLoadtransform(_Gauge.PointerLength),
                HorizontalAlignment = HorizontalAlignment.Center,
                Stretch = Stretch.Fill,
                Tag = 0
            };
            // Storing the needle in the source's Tag is what lets OnChartRefreshed pick the source
            // up later.
            gaugeSource.Tag = internalPointer;
            return internalPointer;
        }

        /// <summary>
        /// The rotation is added first with angle 0, then a shift of value/2 along X; the group
        /// becomes the Path's RenderTransform.
        /// </summary>
        private Transform OnLoadtransform(double value)
        {
            TransformGroup transformGroup = new TransformGroup();
            RotateTransform rotateTransform = new RotateTransform();

            TranslateTransform translateTransform = new TranslateTransform();
            translateTransform.X = value / 2;

            transformGroup.Children.Add(rotateTransform);
            transformGroup.Children.Add(translateTransform);
            return transformGroup;
        }

        private void AddLimitLine(IChartSourceViewModel gaugeSource, CircularGaugeControl gauge)
        {
            // Same guard as AddDataLine: a hidden first parameter skips the whole source.
            if (gaugeSource.Parameters == null || gaugeSource.Parameters.Count <= 0 || !gaugeSource.Parameters[0].IsVisible) { return; }
            foreach (var parameter in gaugeSource.Parameters)
            {
                var fontSize = _viewModel.Height == SizeT.Small ? 10d : FontSize;
                var lineColorBrush = Palette.GetLineColor(gaugeSource.LineColor, ref _defaultLineColorIndex);
                var item = new ChartSeriesDataItem(gaugeSource, parameter, lineColorBrush, true, fontSize);

                // Limit needles are transparent, so they take part in value matching but are not
                // seen, and IC_NeedleValues filters them out.
                var needle = OnCreateShape(Brushes.Transparent, gaugeSource);
                needle.ToolTip = item?.Label + "\n" + item?.Help;
                needle.Name = parameter.NodePath.Split('/')[2];
                CollectionNeedle.Add(new CustomTuple<Path, PointerValues>(needle, new PointerValues(double.NaN, double.NaN)));
                // The band's limit is this parameter's value at build time; later changes are
                // caught by the comparison in OnChartRefreshed.
                gauge.BandRangeCollection.Add(new BandRange
                {
                    Name = gaugeSource.Name,
                    Color = lineColorBrush.Color,
                    Limit = parameter.Value,
                });
                gauge.UpdateLayout();
                _LegendItemsSource.Add(item);
            }
        }

        private double OnLoadPointerValue(IChartParameterViewModel chartParameterViewModel)
        {

            // Only parameters whose ChangeState is Value or Style yield a number; any other state,
            // or a null parameter, gives NaN as the needle's new value.
            if (chartParameterViewModel != null && chartParameterViewModel.ChangeState == ChangeState.Value ||
                chartParameterViewModel != null && chartParameterViewModel.ChangeState == ChangeState.Style)
            {
                if (chartParameterViewModel.DisplayFormat != null)
                {
                    // The value is formatted with the display format and parsed back in the same
                    // culture, so the needle follows the displayed text rather than the raw value;
                    // text that cannot be parsed falls through to NaN.
                    if (double.TryParse(Formatter.Printf(chartParameterViewModel.DisplayFormat, chartParameterViewModel.Value, _viewModel.CurrentCulture), System.Globalization.NumberStyles.Any, _viewModel.CurrentCulture, out var data))
                    { return data; }
                }
                else
                {
                    // Without a format, the value is round-tripped through its culture string.
                    if (double.TryParse(chartParameterViewModel.Value.ToString(_viewModel.CurrentCulture), System.Globalization.NumberStyles.Any, _viewModel.CurrentCulture, out var data))
                    {
                        return data;
                    }
                }
            }
            return double.NaN;
        }

        private CircularGaugeControl CreateGaugeControl()
        {
            // Tag points to this view only until InitializeChart replaces it with the needle
            // collection.
            var gauge = new CircularGaugeControl()
            {
                Tag = this,
                PointerCapRadius = 14,
                RangeIndicatorThickness = 1,
                RangeExternalIndicatorThickness = 5,
                Foreground = Brushes.Black,
                RangeIndicatorLightRadius = 0,
                RangeIndicatorLightOffset = 70,
                ScaleLabelSize = new Size(50, 15),
                ScaleLabelFontSize = 10,
                ScaleLabelForeground = Colors.Black,
                MajorTickSize = new Size(8, 2),
                MinorTickSize = new Size(4, 1),
                MajorTickColor = Colors.Black,
                MinorTickColor = Colors.Black,
                ImageOffset = -50,
                GaugeBackgroundColor = Colors.Transparent,
                PointerThickness = 3.0,
                DialTextFontSize = 10,
                DialTextColor = Colors.Black,
                Radius = 85,
                RangeIndicatorRadius = 77,
                RangeExternalIndicatorRadius = 77,
                DialTextOffset = 70,
                PointerLength = 69,
                BandRangeCollection = new ObservableCollection<BandRange>()
            };
            // TryFindResource returns null rather than throwing when no GaugeStyle is found.
            gauge.Style = TryFindResource("GaugeStyle") as Style;
            if (gauge?.Style != null && gauge?.Style.Setters != null)
            {
                // Only GaugeType and LegendVisibility setters are read. Their values are parsed
                // from text, so a value that is not a member name makes Enum.Parse throw; the
                // result is also stored in GetGaugeType for the fallback path.
                foreach (Setter setter in gauge.Style.Setters)
                {
                    if (setter.Property == CircularGaugeControl.GaugeTypeProperty)
                    {
                        GaugeType gaugeType = (GaugeType)Enum.Parse(typeof(GaugeType), setter.Value.ToString());
                        _GaugeType = gaugeType;
                        GetGaugeType.GaugeType = gaugeType;
                    }
                    else if (setter.Property == CircularGaugeControl.LegendVisibilityProperty)
                    {
                        Visibility legendVisibility =
                            (Visibility)Enum.Parse(typeof(Visibility), setter.Value.ToString());
                        _GaugeLegendVisibility = legendVisibility;
                        GetGaugeType.LegendVisibility = legendVisibility;
                    }
                }
            }
            else
            {
                // Without a usable GaugeStyle, the type and legend visibility last stored in
                // GetGaugeType are applied, and CloneGaugeStyle is used instead.
                gauge.GaugeType = GetGaugeType.GaugeType;
                gauge.LegendVisibility = GetGaugeType.LegendVisibility;
                gauge.Style = TryFindResource("CloneGaugeStyle") as Style;
            }
            return gauge;
        }

        private void BuildGaugeScale(IAxisViewModel axis)
        {

            // Bounds are used only when both exist and Minimum does not exceed Maximum.
            if (axis != null && axis.Maximum != null && axis.Minimum != null && axis.Minimum <= axis.Maximum)
            {
                var maxValue = axis.Maximum.Value;
                var minValue = axis.Minimum.Value;
                // A non-linear scale cannot start at or below zero, so such bounds become 0.1,
                // e.g. -5..100 becomes 0.1..100; a linear scale keeps them as given.
                _Gauge.MinValue = axis.Linear ? minValue :
                   (minValue <= 0 ? 0.1 : minValue);
                _Gauge.MaxValue = axis.Linear ? maxValue :
                    (maxValue <= 0 ? 0.1 : maxValue);
                if (!axis.Linear)
                {
                    return;
                }
                else
                {
                    var maxLength = GetMaxTextLength(_Gauge.MinValue, _Gauge.MaxValue, _viewModel.CurrentCulture);
                    // Both linear branches set five major and five minor divisions and return.
                    if (axis.Maximum == 0 && axis.Minimum == 0 || (axis.Minimum == axis.Maximum))
                    {
                        _Gauge.MajorDivisionsCount = 5;
                        _Gauge.MinorDivisionsCount = 5;
                        return;
                    }
                    _Gauge.MajorDivisionsCount = 5;
                    _Gauge.MinorDivisionsCount = 5;
                    return;
                }
            }
            else
            {
                // Only this branch, taken for a missing axis, a missing bound or Minimum above
                // Maximum, goes on to bind AutoPointerValue to CurrentValueList.
                _Gauge.MajorDivisionsCount = 5;
                _Gauge.MinorDivisionsCount = 5;
            }
            Binding value = new Binding
            {
                Source = _Gauge,
                Path = new PropertyPath("CurrentValueList")
            };

            _Gauge.SetBinding(CircularGaugeControl.AutoPointerValueProperty, value);
        }

        /// <summary>
        /// Picks a major tick count from chart height and the longest tick label, e.g. a medium
        /// chart whose longest label has 6 characters gets 2, and a large full gauge with
        /// 4-character labels gets 10.
        /// </summary>
        private int GetMajorIntervalCount(int tickLabelMaxLength)
        {
            //Small sized channel
            if (_viewModel.Height <= SizeT.Small) { return 2; }

            //Medium size
            if (_viewModel.Height < SizeT.Large)
            {
                return tickLabelMaxLength <= 5 ? 5 : 2;
            }

            if (_Gauge.GaugeType == GaugeType.HalfGauge) { return tickLabelMaxLength <= 5 ? 8 : 5; }
            //Large size
            return tickLabelMaxLength <= 5 ? 10 : 5;
        }

        private static int GetMaxTextLength(double value1, double value2, CultureInfo cultureInfo)
        {
            // The '#' pattern prints no trailing zeros and up to 15 decimals, e.g. 100 gives "100"
            // and -12.25 gives "-12.25", so the result is 6.
            int value1Length = value1.ToString("#.###############", cultureInfo).Length;
            int value2Length = value2.ToString("#.###############", cultureInfo).Length;
            return value1Length > value2Length ? value1Length : value2Length;
        }

        private IEnumerable<CustomTuple<IAxisViewModel, List<IChartSourceViewModel>>> GroupSourcesByAxis(
            IEnumerable<IChartSourceViewModel> sources)
        {
            // Groups keep the order in which their first source appears. Sources without a
            // vertical axis each get their own group with a null axis, and the others are grouped
            // by reference to their axis object; e.g. A (axis X), B (no axis), C (axis X) give
            // [(X: A, C), (null: B)].
            var result = new List<CustomTuple<IAxisViewModel, List<IChartSourceViewModel>>>();
            foreach (var source in sources)
            {
                if (source.VerticalAxis == null)
                    result.Add(new CustomTuple<IAxisViewModel, List<IChartSourceViewModel>>(null,
                        new List<IChartSourceViewModel>() { source }));
                else
                {
                    var existing = result.FirstOrDefault(x => x.Item1 == source.VerticalAxis);
                    if (existing == null)
                        result.Add(new CustomTuple<IAxisViewModel, List<IChartSourceViewModel>>(source.VerticalAxis,
                            new List<IChartSourceViewModel>() { source }));
                    else
                        existing.Item2.Add(source);
                }
            }
            return result;
        }
        private TextBlock CreateGaugeHeader(CustomTuple<IAxisViewModel, List<IChartSourceViewModel>> sourceGroup, int numberOfSourceGroups)
        {
            // With several sources the header shows the axis label. A single source shows its own
            // label, except when it is the only group and has at most one parameter, where the
            // header is empty. The help text follows the same rule.
            var Label = sourceGroup?.Item2.Count > 1 ? sourceGroup.Item1.Label :
                       numberOfSourceGroups == 1 && sourceGroup.Item2[0].Parameters.Count <= 1 ? string.Empty : sourceGroup.Item2[0].Label;
            var Help = sourceGroup.Item2.Count > 1 ? sourceGroup.Item1.Help :
                        numberOfSourceGroups == 1 && sourceGroup.Item2[0].Parameters.Count <= 1 ? string.Empty : sourceGroup.Item2[0].Help;
            var labelHelpToolTipViewModel = new LabelHelpToolTipViewModel(Label, Help);
            // An empty header is collapsed only when there is a single gauge; with several gauges
            // it stays visible.
            var gaugeHeader = new TextBlock
            {
                Text = Label,
                TextTrimming = TextTrimming.CharacterEllipsis,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Bottom,
                Margin = new Thickness(0, 0, 0, 4),
                Visibility = (string.IsNullOrEmpty(Label) && (numberOfSourceGroups == 1)) ? Visibility.Collapsed : Visibility.Visible,
                ToolTip = new CustomToolTip { Content = labelHelpToolTipViewModel?.Label + "\n" + labelHelpToolTipViewModel?.Help },
            };
            // Lets the tooltip appear even while the view is disabled.
            ToolTipService.SetShowOnDisabled(gaugeHeader, true);
            return gaugeHeader;
        }

        private Grid CreateGaugePanel()
        {
            // Row 0 holds the 16-unit header and row 1 the gauge, which takes the remaining
            // height.
            return new System.Windows.Controls.Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Margin = new Thickness(2, 0, 2, 0),
                RowDefinitions =
                {
                    new RowDefinition {Height=new GridLength(16)},
                    new RowDefinition {Height=new GridLength(1,GridUnitType.Star) }
                }
            };
        }

        private void UpdateLegendPlacement(int numberOfColumnsRequired)
        {
            // One gauge puts the vertical legend to its right, in column 1 across the rows;
            // several gauges put the horizontal legend under them in row 2 across both columns.
            // FindResource throws when a key is missing, so the null check covers only a resource
            // that is not an ItemsControl.
            _LegendItems = (numberOfColumnsRequired == 1 ? FindResource("VerticalLegend") :
                FindResource("HorizontalLegend")) as ItemsControl;
            if (_LegendItems == null)
                return;
            _LegendItems.Margin = new Thickness(2, 8, 2, 0);
            // All gauges share one legend list.
            _LegendItems.ItemsSource = _LegendItemsSource;
            if (numberOfColumnsRequired == 1)
            {
                _LegendItems.HorizontalAlignment = HorizontalAlignment.Left;
                _LegendItems.HorizontalContentAlignment = HorizontalAlignment.Left;
                _LegendItems.VerticalAlignment = VerticalAlignment.Center;
                Grid.SetColumn(_LegendItems, 1);
                Grid.SetRow(_LegendItems, 0);
                Grid.SetRowSpan(_LegendItems, 3);
                Grid.SetColumnSpan(_LegendItems, 1);
                Grid.SetRowSpan(GaugesPlaceHolder, 2);
                Grid.SetColumnSpan(GaugesPlaceHolder, 1);
                Grid.SetColumnSpan(ControlTitle, 1);

            }
            else
            {
                _LegendItems.HorizontalAlignment = HorizontalAlignment.Center;
                Grid.SetColumn(_LegendItems, 0);
                Grid.SetRow(_LegendItems, 2);
                Grid.SetColumnSpan(_LegendItems, 2);
                Grid.SetRowSpan(_LegendItems, 1);
                Grid.SetRowSpan(GaugesPlaceHolder, 1);
                Grid.SetColumnSpan(GaugesPlaceHolder, 2);
                Grid.SetColumnSpan(ControlTitle, 2);
            }
            // The legend element is added once, and later builds only reposition it through the
            // grid settings.
            if (!ControlPlaceHolder.Children.Contains(_LegendItems))
            { ControlPlaceHolder.Children.Add(_LegendItems); }
        }

        
        private void UninitializeChart()
        {
            // InitializeChart subscribes to the axes again on each build.
            foreach (var source in _viewModel.Sources.Where(chartSource => chartSource.VerticalAxis != null))
            {
                // Handlers are removed from every source that has an axis, visible or not;
                // removing a handler that was never added does nothing.
                source.VerticalAxis.PropertyChanged -= AxisPropertyChanged;
            }
            if (_LegendItems != null)
            {
                // CollectionNeedle is cleared here only when a legend was placed.
                _LegendItems.ItemsSource = null;
                _LegendItems = null;
                CollectionNeedle = null;
            }

            // Legend items are disposed before the list is cleared and reused by the next build.
            foreach (var chartSeriesDataItem in _LegendItemsSource)
            {
                chartSeriesDataItem.Dispose();
            }
            _LegendItemsSource?.Clear();
            if (disposed) { Dispose(); }
            // Removes every gauge panel; _GaugeList itself is replaced on the next build.
            GaugesPlaceHolder.Children.Clear();
            _defaultLineColorIndex = 0;
            _initialized = false;
            // With _Gauge null, refreshes return at once until the next build.
            _Gauge = null;
        }

        #region IDisposable

        public void Dispose()
        {
            // A second call to Dispose does nothing.
            if (disposed) { return; }
            UninitializeChart();
            if (_viewModel != null)
            {
                _viewModel.ChartUpdated -= OnChartUpdated;
                _viewModel.ChartRefreshed -= OnChartRefreshed;
                // The view model is disposed here as well, so it must not be used elsewhere after
                // this view is disposed.
                _viewModel.Dispose();
            }
            if (_Gauge != null) { _Gauge.Dispose(); _Gauge = null; }
            // Disposes the gauges of the last build, which UninitializeChart removed from the
            // panel but left in the list.
            if (_GaugeList != null) { _GaugeList.ForEach(gauge => gauge.Dispose()); _GaugeList.Clear(); _GaugeList = null; }
            if (_CustomNeedleCollection != null) { _CustomNeedleCollection.Clear(); _CustomNeedleCollection = null; }
            _LegendItems = null;
            disposed = true;
        }
        #endregion

    }
}
