using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.Controls
{
	/// <summary>
	/// Value box of a parameter: it tells the view model when it has the focus, and a changed text
	/// is handed to the view model as a modification when the box loses the focus or on Enter.
	/// </summary>
	internal class ParameterTextBox : TextBox
	{
		private string _textAtFocus;

		public ParameterTextBox()
		{
			SetResourceReference(StyleProperty, typeof(TextBox));
		}

		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnGotKeyboardFocus(e);
			var parameter = DataContext as IParameterViewModelBase;
			if (parameter == null) return;
			parameter.IsFocused = true;
			_textAtFocus = Text;
		}

		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			Commit();
			var parameter = DataContext as IParameterViewModelBase;
			if (parameter != null) parameter.IsFocused = false;
			base.OnLostKeyboardFocus(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.Key == Key.Enter) Commit();
			base.OnKeyDown(e);
		}

		private void Commit()
		{
			var parameter = DataContext as IParameterViewModelBase;
			var text = Text;
			if (parameter == null || parameter.IsReadOnly || parameter.IsUpdatingServerValue || text == _textAtFocus) return;
			_textAtFocus = text;
			object value = text;
			var dateTime = parameter as IDateTimeOrTimestampParameterViewModelBase;
			if (dateTime != null)
			{
				// Date and time texts are parsed with the parameter's edit format; a rejected one only shows its status.
				dateTime.UpdateChangeStateAndStatusInfoAfterModification(text);
				value = dateTime.ParseValue(text, out bool isTypeMismatch, out bool isOutOfRange);
				if (isTypeMismatch || isOutOfRange) return;
			}
			parameter.PrepareModification(ex =>
			{
				if (ex == null) parameter.CompleteModification(value, done => { });
			});
		}
	}
}
