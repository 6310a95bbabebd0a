using System.Windows.Media;

namespace Fdi.Ui.View.Charts
{
    /// <summary>
    /// Line colours of the chart series: an explicit colour wins, otherwise the next colour of
    /// the default list is handed out, starting over after the last.
    /// </summary>
    internal static class Palette
    {
        private static readonly Color[] DefaultColors =
        {
            Colors.Blue, Colors.Red, Colors.Green, Colors.Orange, Colors.Purple, Colors.Brown, Colors.Teal, Colors.Magenta
        };

        public static SolidColorBrush GetLineColor(Color? lineColor, ref int defaultIndex)
        {
            if (lineColor != null) { return new SolidColorBrush(lineColor.Value); }
            var color = DefaultColors[defaultIndex % DefaultColors.Length];
            defaultIndex++;
            return new SolidColorBrush(color);
        }
    }
}
