using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Fdi.Ui.View.Charts
{
	/// <summary>
	/// The points of a chart line: value x at x steps from the left, scaled from the range to the
	/// height (the maximum on top). Values that are not there yet (NaN) are left out.
	/// </summary>
	internal static class LinePoints
	{
		public static IEnumerable<Point> Of(IList<double> values, double step, double height, double minimum, double maximum)
		{
			return values.Select((v, x) => new Point(x * step, height * (1 - (v - minimum) / (maximum - minimum)))).Where(point => !double.IsNaN(point.Y));
		}
	}
}
