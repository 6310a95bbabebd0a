using System.Windows;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui
{
    /// <summary>
    /// Sizes and rules the views use to lay out a UID: column widths, gaps, nesting depth and
    /// alignment of the canvas.
    /// </summary>
    public class UidLayoutSettings
    {
        /// <summary>
        /// Kept as the number of the HorizontalAlignment value (Stretch by default), so the settings
        /// can be created without loading the WPF framework assembly.
        /// </summary>
        private int _canvasAlignment = 3;

        public UidLayoutSettings()
        {
            Gutter = 10;
            MinimumColumnWidth = 300;
            HeightUnit = 8;
            GapBetweenColumnItems = 4;
            GapBetweenRows = 8;
            HorizontalSpaceOfGroupFrame = 12;
            MaximumColumnCount = 3;
            MaximumGroupNesting = 3;
            LayoutType = LayoutType.Dynamic;
        }

        public double Gutter { get; set; }

        public double MinimumColumnWidth { get; set; }

        public double HeightUnit { get; set; }

        public double GapBetweenColumnItems { get; set; }

        public double GapBetweenRows { get; set; }

        public double HorizontalSpaceOfGroupFrame { get; set; }

        public int MaximumColumnCount { get; set; }

        public int MaximumGroupNesting { get; set; }

        public HorizontalAlignment CanvasAlignment
        {
            get { return (HorizontalAlignment)_canvasAlignment; }
            set { _canvasAlignment = (int)value; }
        }

        public LayoutType LayoutType { get; set; }

        public bool DisplayBitEnumerationAsGroupBox { get; set; }

        public GaugeColorEddType EnumEddType { get; set; }
    }
}
