/*
 * Draws a round dial in OnRender: background disc, coloured band arcs, ticks with value labels,
 * dial text and a pointer cap. The needles are Path objects supplied by the caller and hosted in a
 * Grid that is the only visual child, so they render above everything OnRender draws. ValueToAngle
 * maps values to angles for ticks, bands and needles alike. Setting the plain properties does not
 * redraw; DrawRangeIndicator does.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Fdi.Ui.View.GaugeControl
{
    /// <summary>
    /// Round dial drawn in code: background, coloured bands, ticks, scale labels and dial text.
    /// The needles are the paths handed in through CurrentValueList; each is shown centred on the
    /// dial and its RotateTransform is turned to the angle of its value.
    /// </summary>
    public class CircularGaugeControl : Control, IDisposable
    {
        /// <summary>
        /// Only this property triggers a redraw when set; the other settings are plain properties.
        /// </summary>
        public static readonly DependencyProperty GaugeTypeProperty = DependencyProperty.Register("GaugeType",
            typeof(GaugeType), typeof(CircularGaugeControl), new FrameworkPropertyMetadata(GaugeType.FullGauge, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty LegendVisibilityProperty = DependencyProperty.Register("LegendVisibility",
            typeof(Visibility), typeof(CircularGaugeControl), new PropertyMetadata(Visibility.Visible));
        /// <summary>
        /// The value itself is never read; any change just reruns UpdatePointers, which turns the
        /// needles to their current NewValue.
        /// </summary>
        public static readonly DependencyProperty AutoPointerValueProperty = DependencyProperty.Register("AutoPointerValue",
            typeof(object), typeof(CircularGaugeControl), new PropertyMetadata(null, (d, e) => ((CircularGaugeControl)d).UpdatePointers()));

        /// <summary>
        /// Holds the needle paths; it is registered as a visual child in the constructor and
        /// reported through VisualChildrenCount and GetVisualChild.
        /// </summary>
        private readonly Grid _needlePanel = new Grid();
        private ObservableCollection<CustomTuple<Path, PointerValues>> _currentValueList;
        private string _dialTextTooltip;

        public CircularGaugeControl()
        {
            AddVisualChild(_needlePanel);
        }

        public GaugeType GaugeType
        {
            get { return (GaugeType)GetValue(GaugeTypeProperty); }
            set { SetValue(GaugeTypeProperty, value); }
        }

        public Visibility LegendVisibility
        {
            get { return (Visibility)GetValue(LegendVisibilityProperty); }
            set { SetValue(LegendVisibilityProperty, value); }
        }

        public object AutoPointerValue
        {
            get { return GetValue(AutoPointerValueProperty); }
            set { SetValue(AutoPointerValueProperty, value); }
        }

        public ObservableCollection<BandRange> BandRangeCollection { get; set; }

        /// <summary>
        /// Needles to move: each path is shown on the dial and turned to its NewValue.
        /// </summary>
        public ObservableCollection<CustomTuple<Path, PointerValues>> CurrentValueList
        {
            get { return _currentValueList; }
            // The collection's own change events are not observed; needles move only here and on
            // AutoPointerValue changes.
            set
            {
                _currentValueList = value;
                UpdatePointers();
            }
        }

        public double ScaleRadius { get; set; }
        public double ScaleLabelRadius { get; set; }
        public double ScaleStartAngle { get; set; }
        public double ScaleSweepAngle { get; set; }
        public double PointerLength { get; set; }
        public double PointerThickness { get; set; }
        public double PointerCapRadius { get; set; }
        public double RangeIndicatorThickness { get; set; }
        public double RangeExternalIndicatorThickness { get; set; }
        public double RangeIndicatorLightRadius { get; set; }
        public double RangeIndicatorLightOffset { get; set; }
        public double ScaleLabelFontSize { get; set; }
        public double ImageOffset { get; set; }
        public double DialTextFontSize { get; set; }
        public double Radius { get; set; }
        public double RangeIndicatorRadius { get; set; }
        public double RangeExternalIndicatorRadius { get; set; }
        public double DialTextOffset { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double MajorDivisionsCount { get; set; }
        public double MinorDivisionsCount { get; set; }
        public Size ScaleLabelSize { get; set; }
        public Size MajorTickSize { get; set; }
        public Size MinorTickSize { get; set; }
        public Color ScaleLabelForeground { get; set; }
        public Color MajorTickColor { get; set; }
        public Color MinorTickColor { get; set; }
        public Color GaugeBackgroundColor { get; set; }
        public Color DialTextColor { get; set; }
        public string DialText { get; set; }

        /// <summary>
        /// Shown as the tooltip of the dial; an empty text shows none.
        /// </summary>
        public string DialTextTooltip
        {
            get { return _dialTextTooltip; }
            set
            {
                _dialTextTooltip = value;
                // Null or empty clears the tooltip rather than showing an empty one.
                ToolTip = string.IsNullOrEmpty(value) ? null : value;
            }
        }

        /// <summary>
        /// Redraws the dial with the current BandRangeCollection.
        /// </summary>
        public void DrawRangeIndicator()
        {
            InvalidateVisual();
        }

        /// <summary>
        /// Paired with AddVisualChild so that WPF renders, lays out and hit-tests the needle panel.
        /// </summary>
        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _needlePanel;
        }

        /// <summary>
        /// Asks for a 2*Radius square whatever the constraint: Radius 100 gives 200x200.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            var size = new Size(2 * Radius, 2 * Radius);
            _needlePanel.Measure(size);
            return size;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            // The panel gets the whole arranged rectangle, the same area whose centre OnRender
            // draws around.
            _needlePanel.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        protected override void OnRender(DrawingContext dc)
        {
            var center = new Point(RenderSize.Width / 2, RenderSize.Height / 2);
            dc.DrawEllipse(new SolidColorBrush(GaugeBackgroundColor), null, center, Radius, Radius);

            // Bands are drawn in the order given, each from the end of the previous one.
            var from = MinValue;
            foreach (var band in BandRangeCollection ?? Enumerable.Empty<BandRange>())
            {
                // A band without a limit is skipped and from stays put: limits 30, NaN, 70 from
                // MinValue 0 give the arcs 0–30 and 30–70.
                if (double.IsNaN(band.Limit)) { continue; }
                var brush = new SolidColorBrush(band.Color);
                // Each band is stroked twice, on the inner and the external indicator rings, each
                // with its own radius and thickness.
                DrawArc(dc, center, RangeIndicatorRadius, from, band.Limit, new Pen(brush, RangeIndicatorThickness));
                DrawArc(dc, center, RangeExternalIndicatorRadius, from, band.Limit, new Pen(brush, RangeExternalIndicatorThickness));
                // This is set even when DrawArc drew nothing: limits 50 then 40 draw 0–50, skip
                // the second band, and the next band starts at 40.
                from = band.Limit;
            }

            var culture = Language.GetSpecificCulture();
            var typeface = new Typeface(FontFamily, FontStyle, FontWeight, FontStretch);
            var pixelsPerDip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            // Counts below 1 are raised to 1, so the interval count below is never zero.
            int major = Math.Max(1, (int)MajorDivisionsCount);
            int minor = Math.Max(1, (int)MinorDivisionsCount);
            var majorPen = new Pen(new SolidColorBrush(MajorTickColor), MajorTickSize.Height);
            var minorPen = new Pen(new SolidColorBrush(MinorTickColor), MinorTickSize.Height);
            var labelBrush = new SolidColorBrush(ScaleLabelForeground);
            // major*minor intervals give major*minor+1 ticks: 5 major and 4 minor divisions make
            // 21 ticks, every fourth a labelled major tick.
            for (int i = 0; i <= major * minor; i++)
            {
                var value = MinValue + (MaxValue - MinValue) * i / (major * minor);
                var angle = ValueToAngle(value);
                var isMajor = i % minor == 0;
                var tickLength = isMajor ? MajorTickSize.Width : MinorTickSize.Width;
                // Ticks run inward from ScaleRadius by the tick size's Width; its Height is the
                // pen thickness.
                dc.DrawLine(isMajor ? majorPen : minorPen, PointAt(center, ScaleRadius - tickLength, angle), PointAt(center, ScaleRadius, angle));
                if (isMajor)
                {
                    // Each label is kept to one line no wider than ScaleLabelSize.Width, then
                    // centred on its point at ScaleLabelRadius.
                    var text = new FormattedText(value.ToString("0.##", culture), culture, FlowDirection.LeftToRight, typeface,
                        ScaleLabelFontSize, labelBrush, pixelsPerDip) { MaxTextWidth = ScaleLabelSize.Width, MaxLineCount = 1 };
                    var at = PointAt(center, ScaleLabelRadius, angle);
                    dc.DrawText(text, new Point(at.X - text.Width / 2, at.Y - text.Height / 2));
                }
            }

            if (!string.IsNullOrEmpty(DialText))
            {
                var text = new FormattedText(DialText, culture, FlowDirection.LeftToRight, typeface, DialTextFontSize,
                    new SolidColorBrush(DialTextColor), pixelsPerDip);
                // The text is centred horizontally, with its bottom edge DialTextOffset below the
                // dial centre.
                dc.DrawText(text, new Point(center.X - text.Width / 2, center.Y + DialTextOffset - text.Height));
            }
            dc.DrawEllipse(Foreground, null, center, PointerCapRadius, PointerCapRadius);
        }

        private void UpdatePointers()
        {
            if (_currentValueList == null) { return; }
            foreach (var needle in _currentValueList)
            {
                // A path is added only while it has no parent, so repeated updates do not add it
                // twice.
                if (needle.Item1.Parent == null) { _needlePanel.Children.Add(needle.Item1); }
                // Only a RotateTransform inside a TransformGroup render transform is turned; other
                // paths are shown but never move.
                var rotate = (needle.Item1.RenderTransform as TransformGroup)?.Children.OfType<RotateTransform>().FirstOrDefault();
                if (rotate != null) { rotate.Angle = ValueToAngle(needle.Item2.NewValue); }
            }
        }

        /// <summary>
        /// Angle in degrees, clockwise from the positive x axis, of a value clamped to the scale.
        /// </summary>
        private double ValueToAngle(double value)
        {
            // NaN values and an empty or inverted scale put the needle at the start angle.
            if (double.IsNaN(value) || MaxValue <= MinValue) { return ScaleStartAngle; }
            var ratio = (Math.Min(Math.Max(value, MinValue), MaxValue) - MinValue) / (MaxValue - MinValue);
            // Screen y grows downward, so larger angles turn clockwise. With a 0–100 scale
            // starting at 135 and sweeping 270, 50 maps to 270 (straight up) and 150 is clamped to
            // 405.
            return ScaleStartAngle + ratio * ScaleSweepAngle;
        }

        private static Point PointAt(Point center, double radius, double angle)
        {
            var radians = angle * Math.PI / 180;
            return new Point(center.X + radius * Math.Cos(radians), center.Y + radius * Math.Sin(radians));
        }

        private void DrawArc(DrawingContext dc, Point center, double radius, double fromValue, double toValue, Pen pen)
        {
            var start = ValueToAngle(fromValue);
            var end = ValueToAngle(toValue);
            if (end <= start) { return; }
            var geometry = new StreamGeometry();
            using (var context = geometry.Open())
            {
                context.BeginFigure(PointAt(center, radius, start), false, false);
                // The large-arc flag is needed past 180 degrees, since ArcTo otherwise takes the
                // shorter arc between the same endpoints.
                context.ArcTo(PointAt(center, radius, end), new Size(radius, radius), 0, end - start > 180,
                    SweepDirection.Clockwise, true, false);
            }
            dc.DrawGeometry(null, pen, geometry);
        }

        /// <summary>
        /// Clears the panel and drops the list, so later AutoPointerValue changes do nothing.
        /// </summary>
        public void Dispose()
        {
            _needlePanel.Children.Clear();
            _currentValueList = null;
            // This clears the collection the caller set, since the property holds that same
            // instance.
            BandRangeCollection?.Clear();
        }
    }
}
