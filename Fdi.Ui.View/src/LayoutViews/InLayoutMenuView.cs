using System.Windows.Controls;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Menu bar inside a layout with the menu as its one top item.
	/// </summary>
	public class InLayoutMenuView : Menu
	{
		public InLayoutMenuView(IInLayoutMenuViewModel viewModel)
		{
			SetResourceReference(StyleProperty, typeof(Menu));
			Items.Add(new InLayoutMenuItemView(viewModel));
		}
	}
}
