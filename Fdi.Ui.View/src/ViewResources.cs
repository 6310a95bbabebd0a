using System;
using System.Windows;

namespace Fdi.Ui.View
{
	/// <summary>
	/// Generic.xaml of this assembly, loaded once for the views that take templates from it.
	/// </summary>
	internal static class ViewResources
	{
		public static readonly ResourceDictionary Generic = new ResourceDictionary
		{
			Source = new Uri("/Fdi.Ui.View2.1.11;component/Generic.xaml", UriKind.RelativeOrAbsolute)
		};
	}
}
