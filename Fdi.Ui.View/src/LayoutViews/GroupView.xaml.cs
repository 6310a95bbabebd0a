using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Control that visually represents a group of layout items.
	/// </summary>
	internal sealed class GroupView : GroupBox, IDisposable, IIntegratedUidLayout
	{
		private readonly IMenuLayoutViewModel _viewModel;
		private readonly UidPanel _uidPanel;
		private readonly UidPanel2 _uidPanel2;
		private IEnumerable<LayoutUpdateHandlerBase.RenderedItem> _renderedItems;
		private bool _disposed;

		private EventHandler _layoutUpdatedEventHandler;

		public GroupView(IMenuLayoutViewModel viewModel)
		{
			SetResourceReference(StyleProperty, typeof(GroupBox));

			_viewModel = viewModel;

			// The handler is kept in a field so Dispose can unsubscribe the same delegate
			// instance.
			_layoutUpdatedEventHandler = (sender, args) =>  ProcessLayoutUpdate();
			_viewModel.LayoutUpdated += _layoutUpdatedEventHandler;

			_renderedItems = new LayoutUpdateHandlerBase.RenderedItem[0];

			DataContext = viewModel;

            var header = new TextBlock
                {
                    Padding = new Thickness(0.0),
					VerticalAlignment = VerticalAlignment.Center, 
					FontWeight = FontWeights.SemiBold,
                    TextTrimming = TextTrimming.CharacterEllipsis
                };
            header.SetBinding(TextBlock.TextProperty, "Label");

			var toolTip = new CustomToolTip();
			toolTip.SetBinding(ContentProperty, new Binding() { Source = viewModel });
			ToolTipService.SetToolTip(header, toolTip);
			header.SetValue(ToolTipService.ShowOnDisabledProperty, true);
			Header = header;

            
            SetBinding(VisibilityProperty, "Visibility");
			SetBinding(IsEnabledProperty, "IsEnabled");
		    var settings = viewModel.LayoutSettings;
			// Exactly one of the two panels is created; every later member tells them apart by
			// checking _uidPanel for null.
			if (LayoutType.Dynamic == settings.LayoutType) // (new dynamic layout)
			{
				 _uidPanel2 = new UidPanel2(settings)
				{
					ColumnWidth2 = settings.MinimumColumnWidth + (settings.HorizontalSpaceOfGroupFrame * (settings.MaximumGroupNesting - viewModel.LayoutContext.GroupNesting)),  
				};
				Content = _uidPanel2;
			}
			else
			{
				_uidPanel = new UidPanel(settings)
				{
					ColumnWidth = settings.MinimumColumnWidth + (settings.HorizontalSpaceOfGroupFrame * (settings.MaximumGroupNesting - viewModel.LayoutContext.GroupNesting)),
				};
				Content = _uidPanel;
			}

			// We have to have some vertical padding around group boxes to ensure that the label of the group box is not clipped
			// when in a panel that has a specific height. This will happen if the defined height of the contained UserControl
			// is less than the size of the group box header. Namely, what will happen if there is still text left over after
			// being trimmed to the screen resolution.  
			double padding = 0.0;
			double bottomPadding = 0.0;
			// Only a height unit larger than 22.96 adds padding, split evenly top and bottom; e.g.
			// a unit of 30 gives about 3.52 on each side, and a smaller unit gives none.
			double dHeight = settings.HeightUnit - 22.96;
			if (dHeight > 0.0)
				padding = bottomPadding = dHeight / 2.0;

			Padding = new Thickness(0.0, padding, 0.0, bottomPadding);
			FontFamily = new FontFamily("Calibri");
			FontSize = 12;
			// The view model builds its items before any view exists, so the first set is rendered here.
			ProcessLayoutUpdate();
		}

		public void Dispose()
		{
			if (_disposed) return;
			// Set first so a layout update raised during disposal is ignored by
			// ProcessLayoutUpdate.
			_disposed = true;

			if (_layoutUpdatedEventHandler != null)
			{
				_viewModel.LayoutUpdated -= _layoutUpdatedEventHandler;
				_layoutUpdatedEventHandler = null;
			}
			if (_uidPanel != null)
				_uidPanel.Children.Clear();
			if (_uidPanel2 != null)
				_uidPanel2.Children.Clear();

			// The field is nulled before the loop so re-entry cannot dispose the same views and
			// view models twice.
			var renderedItems = _renderedItems;
			_renderedItems = null;
			if (renderedItems == null) return;
			foreach (var renderedItem in renderedItems)
			{
				_viewModel.DisposeObject(renderedItem.View);
				_viewModel.DisposeObject(renderedItem.ViewModel);
			}
		}

		/// <summary>
		/// Provide a faster alternative to using the binding system to ensure that
		/// parameters are updated consistently and swiftly (with little flicker). 
		/// </summary>
		private void ProcessLayoutUpdate()
		{
			// Updates after Dispose are ignored, because the panels have already been emptied.
			if ((_viewModel.CurrentLayout == null) || _disposed) return;
			if (this._uidPanel == null)
			{
                var updateHandler = new LayoutUpdateHandler2(_uidPanel2, _viewModel, _renderedItems);
				// The handler returns the new rendered set, which replaces the previous one and is
				// what Dispose later releases.
				_renderedItems = updateHandler.Execute();
			}
			else
			{
				var updateHandler = new LayoutUpdateHandler(_uidPanel, _viewModel, _renderedItems);
				_renderedItems = updateHandler.Execute();
			}
		}

	    #region IIntegratedUidLayout
	    bool IIntegratedUidLayout.SpanRow
	    {
	        // A group never spans a whole row of its parent layout.
	        get { return false; }
	    }

        int? IIntegratedUidLayout.ColumnCount
        {
			get { return  this._uidPanel == null ? this._uidPanel2.ColumnCount2 : this._uidPanel.ColumnCount; }
        }

	    event EventHandler IIntegratedUidLayout.ColumnCountChanged
	    {
			// Forwards to whichever panel was created, so subscribers attach to the panel that
			// actually lays out the columns.
			add { if (this._uidPanel == null)  this._uidPanel2.ColumnCountChanged += value;  else this._uidPanel.ColumnCountChanged += value; }
			remove { if (this._uidPanel == null)  this._uidPanel2.ColumnCountChanged -= value;  else this._uidPanel.ColumnCountChanged -= value; }
	    }

		// Uid panels must have fully complete layout before it can be rendered. If layout updates are made
		// after this has occurred, then the layout will not redo (and the panel will render to the wrong size).  
		// However the IsControlRendered property is exposed to govern whether this needs to occur 
		// (for efficiency).
		public bool IsControlRendered { get; set; }
	    #endregion
	}

}
