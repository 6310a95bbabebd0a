using System.Windows;
using System.Windows.Controls;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Tab control holding the pages of a layout.
	/// </summary>
	public class TabView : TabControl, ITabView
	{
		public TabView(UidLayoutSettings layoutSettings)
		{
			SetResourceReference(StyleProperty, typeof(TabControl));
			HorizontalAlignment = layoutSettings.CanvasAlignment;
			MinWidth = layoutSettings.MinimumColumnWidth;
		}
	}
}
