/*
 * Classifies layout children into ControlTypes and computes the widths a grid layout uses to place
 * them. ControlInformation records one child's row, column and span. Its constructor immediately
 * measures a natural width for each part by child kind: label, input field, unit and status icon.
 * Callers may then widen the input field with UpdateInputFieldWidth or overwrite every part with
 * UpdateWidth. InvalidateWidth writes the resulting widths back onto the view, while TotalWidth
 * and AbsoluteWidth sum the parts, with extra terms for groups and spanned columns.
 */
using uFdiDtm.DataContracts.ActionManagement;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Fdi.Ui.View.Controls
{
    public static class LayoutUtility
    {
        public const double ButtonMinWidth = 98;
        public const double GraphMinWidth = 300;
        /// <summary>
        /// Width used for the status icon of every parameter view. UpdateDefaultSizeOftheControl
        /// writes it both to the view and to the record.
        /// </summary>
        public const double StatusIconWidth = 18;

        /// <summary>
        /// Tests run in order and the first match wins; anything unrecognised falls back to
        /// ParameterT. A null child fails every is-test and then throws at GetType in the name
        /// comparisons.
        /// </summary>
        public static ControlTypes GetControlType(this object child)
        {
            if (child is Fdi.Ui.View.ContentViews.ActionButtonView || child is Fdi.Ui.View.LayoutViews.InLayoutMenuView ||
                child is Fdi.Ui.View.ContentViews.PluginView || child is Fdi.Ui.View.ContentViews.WindowButtonView)
            {
                return ControlTypes.Button;
            }
            // These views are matched by their full type name string. Subclasses of them do not
            // match and fall through to the later tests.
            if (child.GetType().ToString() == "Fdi.Ui.View.SyncFusion.Chart.ChartView"
                || child.GetType().ToString() == "Fdi.Ui.View.SyncFusion.Chart.GaugeView" ||
                child.GetType().ToString() == "Fdi.Ui.View.SyncFusion.Chart.BarChartView")
            {
                return ControlTypes.ChartT;
            }
            if (child.GetType().ToString() == "Fdi.Ui.View.SyncFusion.Graph.GraphView")
            {
                return ControlTypes.GraphT;
            }
            if (child is ImageTLink)
            {
                return ControlTypes.ImageTLink;
            }
            if (child is Fdi.Ui.View.ContentViews.ImageView)
            {
                return ControlTypes.Image;
            }
            if (child is Fdi.Ui.View.LayoutViews.GroupView)
            {
                return ControlTypes.Group;
            }
            if (child is MenuReferenceT)
            {
                return ControlTypes.MenuReferenceT;
            }
            if (child is Fdi.Ui.View.ContentViews.Grid.GridView)
            {
                return ControlTypes.Datagrid;
            }
            if (child is PluginT)
            {
                return ControlTypes.PluginT;
            }
            // A parameter view is subdivided by the view model it shows. The result is
            // enumeration, bit enumeration, or plain parameter for any other content.
            if (child is Fdi.Ui.View.ContentViews.ParameterView)
            {
                var view = (child as Fdi.Ui.View.ContentViews.ParameterView);
                if (view.Content is ViewModel.IEnumerationViewModel)
                {
                    return ControlTypes.Enumeration;
                }
                else if (view.Content is ViewModel.IBitEnumerationViewModel)
                {
                    return ControlTypes.BitEnumerationItemT;
                }
                else
                    return ControlTypes.ParameterT;
            }
            if (child is Fdi.Ui.View.ContentViews.TextView)
            {
                return ControlTypes.TextView;
            }
            if (child is UidBreak)
            {
                return ControlTypes.Break;
            }
            if (child is Fdi.Ui.View.ContentViews.WindowButtonView)
            {
                return ControlTypes.Window;
            }
            if (child is Fdi.Ui.View.LayoutViews.TabView)
            {
                return ControlTypes.TabView;
            }
            return ControlTypes.ParameterT;
        }
        /// <summary>
        /// Ignores both arguments and returns a fixed 100.
        /// </summary>
        public static double GetFieldWidth(double availableWidth, ParameterT uidParameter)
        {

            return 100;
        }
    }

    /// <summary>
    /// Per-child layout record. The widths start at zero and are filled by
    /// UpdateDefaultSizeOftheControl from the constructor, so a child that is not a
    /// FrameworkElement keeps every width at zero.
    /// </summary>
    public class ControlInformation
    {
        private const int minimumButtonWidth = 80;
        private const int minimumInputFieldWidth = 100;

        private double _labelWidth;
        private double _inputFieldWidth;
        /// <summary>
        /// The measured natural input width. UpdateInputFieldWidth accepts only values above it,
        /// while _inputFieldWidth is the width actually used.
        /// </summary>
        private double _defaultFieldWidth;
        private double _unitWidth;
        private double _statusIconWidth;


        private object _child;
        private int _rowNumber;
        private int _columnNumber;
        private int _columnSpan;
        private ControlTypes _controlTypes;
        private UidLayoutSettings _uidLayoutSettings;

        private int _GroupBoxLevel;

        public ControlInformation(object child, int rowNumber, int columnNumber, int? columnSpan, ControlTypes controlTypes, UidLayoutSettings uidLayoutSettings)
        {
            _child = child;
            _rowNumber = rowNumber;
            _columnNumber = columnNumber;
            _controlTypes = controlTypes;
            // A null span means one column. The span is set before measuring because the text,
            // image, tab and fallback widths scale with it. A span of 0 is kept here and is
            // treated as 1 only by the tab and fallback branches.
            _columnSpan = columnSpan == null ? 1 : columnSpan.Value;
            _uidLayoutSettings = uidLayoutSettings;
            UpdateDefaultSizeOftheControl();
        }

        public object Child { get { return _child; } }

        public int RowNumber { get { return _rowNumber; } }

        public int ColumnNumber { get { return _columnNumber; } }

        public int ColumnSpan { get { return _columnSpan; } }

        public ControlTypes ControlType { get { return _controlTypes; } }

        public int GroupBoxLevel { get { return _GroupBoxLevel; } set { _GroupBoxLevel = value; } }

        public double LabelWidth { get { return _labelWidth; } }

        public double InputFieldWidth
        {
            get { return _inputFieldWidth; }
        }

        public double UnitWidth { get { return _unitWidth; } }

        public double StatusIconWidth { get { return this._statusIconWidth; } }

        /// <summary>
        /// Example: label 60, icon 18, input 100 and unit 20 give 198. With ColumnSpan 3 and Gutter
        /// 10 this becomes 218, because a spanning control also covers the two gutters between its
        /// columns. A group adds a flat 12 instead, whatever its span.
        /// </summary>
        public double TotalWidth
        {
            get
            {
                if (_controlTypes == ControlTypes.Group)
                    return this._labelWidth + this._statusIconWidth + this._inputFieldWidth + this._unitWidth + 12;
                if (ColumnSpan > 1)
                    return this._labelWidth + this._statusIconWidth + this._inputFieldWidth + this._unitWidth + (ColumnSpan - 1) * this._uidLayoutSettings.Gutter;
                return this._labelWidth + this._statusIconWidth + this._inputFieldWidth + this._unitWidth;
            }
        }

        /// <summary>
        /// Unlike TotalWidth, a group uses the widest row AbsoluteWidth of its inner UidPanel2 in
        /// place of its own input field, and adds neither the 12 nor any gutters. An empty panel,
        /// or content that is not a UidPanel2, counts as 0.
        /// </summary>
        public double AbsoluteWidth
        {
            get
            {
                if (_controlTypes == ControlTypes.Group)
                {
                    var maxWidth = 0.0d;
                    var contentUidPanel2 = (_child as Fdi.Ui.View.LayoutViews.GroupView).Content as UidPanel2;
                    if (contentUidPanel2 != null && contentUidPanel2.PanelRows.Count > 0)
                        maxWidth = contentUidPanel2.PanelRows.Max(r => r.AbsoluteWidth);
                    return this._labelWidth + this._statusIconWidth + maxWidth + this._unitWidth;
                }
                return this._labelWidth + this._statusIconWidth + this._inputFieldWidth + this._unitWidth;
            }
        }

        /// <summary>
        /// Update default size of  contents.
        /// </summary>
        internal void UpdateDefaultSizeOftheControl()
        {
            // Branches are tried by child type, and each recognised case returns early. A
            // ParameterView whose DataContext is not a parameter view model falls through to the
            // later branches. So does a WindowButtonView with no matching view model, and both can
            // end in the generic FrameworkElement case.
            var parameterView = this.Child as Fdi.Ui.View.ContentViews.ParameterView;
            if (parameterView != null)
            {
                var parameter = parameterView.DataContext as ViewModel.IParameterViewModelBase;
                if (parameter != null)
                {
                    parameterView.HorizontalAlignment = HorizontalAlignment.Left;

                    this._labelWidth = this.MeasureString(parameter != null ? parameter.Label : null).Width;

                    this._unitWidth = this.MeasureString(parameter != null ? parameter.Unit : null).Width + 2;

                    this._statusIconWidth = parameterView.StatusiconLength = LayoutUtility.StatusIconWidth;

                    var enumeration = parameter as ViewModel.IEnumerationViewModel;
                    if (enumeration != null)
                    {
                        // Example: item labels measuring 40 and 85 start the field at 100. It
                        // stays there for 40 (70 < 100) and grows to 115 for 85. The field thus
                        // fits the widest label plus 30 but is never below 100.
                        this._inputFieldWidth = this._defaultFieldWidth = minimumInputFieldWidth;
                        foreach (var enumerationItemT in enumeration.Enumerations)
                        {
                            var width = this.MeasureString(enumerationItemT.Label).Width;
                            if (this._inputFieldWidth < width + 30)
                            {
                                this._inputFieldWidth = this._defaultFieldWidth = width + 30;
                            }
                        }
                    }
                    else
                    {
                        var bitEnum = parameter as ViewModel.IBitEnumerationViewModel;
                        if (bitEnum != null)
                        {
                            // Bit enumerations have no minimum. With no descriptions the field
                            // stays 0; otherwise it is the widest description plus 48.
                            this._inputFieldWidth = this._defaultFieldWidth = 0;
                            foreach (var bitEnumerationItem in bitEnum.BitEnumDescriptions)
                            {
                                var width = this.MeasureString(bitEnumerationItem.Description).Width;
                                if (this._inputFieldWidth < width + 48)
                                {
                                    this._inputFieldWidth = this._defaultFieldWidth = width + 48;
                                }
                            }
                            if (bitEnum.LayoutSettings != null && bitEnum.LayoutSettings.DisplayBitEnumerationAsGroupBox)
                            {
                                // When shown as a group box, the label part is widened by 5.
                                // InvalidateWidth adds a further 16 when it writes the label
                                // length to the view.
                                _labelWidth += 5.0;
                            }
                        }
                        else
                        {
                            // Every other parameter kind gets 100, since GetFieldWidth returns
                            // that for any input.
                            this._inputFieldWidth = this._defaultFieldWidth = LayoutUtility.GetFieldWidth(350, parameter.UidParameter);
                        }
                    }
                    return;
                }
            }

            var textView = this.Child as Fdi.Ui.View.ContentViews.TextView;
            if (textView != null)
            {
                var viewModel = textView.DataContext as ViewModel.ITextViewModel;
                if (viewModel != null)
                {
                    // Example: a label measuring 420 is capped to 350, and with a span of 2 the
                    // field becomes 700. A span of 0 leaves the capped width unchanged.
                    this._inputFieldWidth = this._defaultFieldWidth = this.MeasureString(viewModel.Label).Width > 350 ? 350 : this.MeasureString(viewModel.Label).Width;

                    if (this._columnSpan != 0)
                    {
                        this._inputFieldWidth = this._defaultFieldWidth = this._inputFieldWidth * this._columnSpan;
                    }
                }
                return;
            }

            var windowButtonView = this.Child as Fdi.Ui.View.ContentViews.WindowButtonView;
            if (windowButtonView != null)
            {
                var viewModel = windowButtonView.DataContext as ViewModel.IWindowButtonViewModel;
                if (viewModel != null)
                {
                    if (windowButtonView.Content is TextBlock)
                    {
                        windowButtonView.HorizontalAlignment = HorizontalAlignment.Left;

                        this._inputFieldWidth = this._defaultFieldWidth = this.MeasureString(viewModel.Label).Width;
                        // Example: a label of 50 gives the minimum of 80, and a label of 90 gives
                        // 108, since the +18 is added only above the minimum. Content other than a
                        // TextBlock leaves the widths at zero but still returns.
                        this._inputFieldWidth = this._defaultFieldWidth = this._inputFieldWidth > minimumButtonWidth ? this._inputFieldWidth + 18 : minimumButtonWidth;
                    }
                    return;
                }
            }

            var pluginView = this.Child as Fdi.Ui.View.ContentViews.PluginView;
            if (pluginView != null)
            {
                var pluginViewModel = pluginView.DataContext as ViewModel.IPluginViewModel;
                if (pluginViewModel != null)
                {
                    pluginView.HorizontalAlignment = HorizontalAlignment.Left;

                    this._inputFieldWidth = this._defaultFieldWidth = this.MeasureString(pluginViewModel.Label).Width;
                    //add +48 as size of the +-110x80 plugin icons or compact icon plus padding
                    this._inputFieldWidth = this._defaultFieldWidth = this._inputFieldWidth > minimumButtonWidth ? this._inputFieldWidth + 48 : minimumButtonWidth;
                }
                return;
            }

            var actionButtonView = this.Child as Fdi.Ui.View.ContentViews.ActionButtonView;
            if (actionButtonView != null)
            {
                var viewModel = actionButtonView.DataContext as ViewModel.IActionViewModel;
                if (viewModel != null)
                {
                    actionButtonView.HorizontalAlignment = HorizontalAlignment.Left;

                    this._inputFieldWidth = this._defaultFieldWidth = this.MeasureString(viewModel.Label).Width;
                    // Same rule as for plugins: a label of 100 gives 148, and one of 60 gives 80.
                    this._inputFieldWidth = this._defaultFieldWidth = this._inputFieldWidth > minimumButtonWidth ? this._inputFieldWidth + 48 : minimumButtonWidth;
                }
                return;
            }

            var imageView = this.Child as Fdi.Ui.View.ContentViews.ImageView;
            if (imageView != null)
            {
                imageView.HorizontalAlignment = HorizontalAlignment.Left;
                var viewModel = imageView.DataContext as ViewModel.IImageViewModel;
                if (viewModel != null)
                {
                    // An animated source takes precedence over a static one. With neither, the
                    // input width stays 0, and multiplying by the span keeps it 0.
                    if (viewModel.AnimatedImageSource != null)
                    {
                        this._inputFieldWidth = this._defaultFieldWidth = viewModel.AnimatedImageSource.Width;
                    }
                    else if (viewModel.ImageSource != null)
                    {
                        this._inputFieldWidth = this._defaultFieldWidth = viewModel.ImageSource.Width;
                    }

                    if (this._columnSpan != 0)
                    {
                        this._inputFieldWidth = this._defaultFieldWidth = this._inputFieldWidth * this._columnSpan;
                    }
                }
                return;
            }

            var tabView = this.Child as Fdi.Ui.View.LayoutViews.TabView;
            if (tabView != null)
            {
                tabView.HorizontalAlignment = HorizontalAlignment.Left;
                // A span of 0 is changed to 1 here, which also changes ColumnSpan for later
                // TotalWidth calls. Called from the constructor the input width is still 0, so the
                // result is 346 times the span, for example 692 for a span of 2.
                this._columnSpan = (this._columnSpan == 0 || this._columnSpan == 1) ? 1 : this._columnSpan;
                this._inputFieldWidth = this._defaultFieldWidth = this._inputFieldWidth > (346 * this._columnSpan) ? this._inputFieldWidth : (346 * this._columnSpan);
                return;
            }

            var groupView = this.Child as Fdi.Ui.View.LayoutViews.GroupView;
            if (groupView != null)
            {
                var viewModel = groupView.DataContext as ViewModel.IMenuLayoutViewModel;
                if (viewModel != null)
                {
                    groupView.HorizontalAlignment = HorizontalAlignment.Left;
                    // Here a group reserves only its caption width plus 5. InvalidateWidth widens
                    // it to its content once the inner rows have widths.
                    this._inputFieldWidth = this._defaultFieldWidth = this.MeasureString(viewModel.Label).Width + 5;
                    return;
                }
            }

            // Any other FrameworkElement is sized like a tab view.
            var view = this._child as FrameworkElement;
            if (view != null)
            {
                view.HorizontalAlignment = HorizontalAlignment.Left;
                this._columnSpan = (this._columnSpan == 0 || this._columnSpan == 1) ? 1 : this._columnSpan;
                this._inputFieldWidth = this._defaultFieldWidth = this._inputFieldWidth > (346 * this._columnSpan) ? this._inputFieldWidth : (346 * this._columnSpan);
            }
        }

        /// <summary>
        /// Invalidate width
        /// Width calculation when centered control.
        /// </summary>
        internal void InvalidateWidth()
        {
            // Parameter views receive each part separately and the sum as their Width. Buttons and
            // text views receive only the input field width. Groups and tab views first re-measure
            // their content to update the input field width.
            var parameterView = this.Child as Fdi.Ui.View.ContentViews.ParameterView;
            if (parameterView != null)
            {
                var viewModel = parameterView.DataContext as ViewModel.IBitEnumerationViewModel;
                if (viewModel != null && viewModel.LayoutSettings?.DisplayBitEnumerationAsGroupBox == true)
                {
                    // The extra 16 goes only into the label length handed to the view; LabelWidth,
                    // and therefore TotalWidth, stay as computed.
                    parameterView.LabelLength = this.LabelWidth + 16;
                }
                else
                {
                    parameterView.LabelLength = this.LabelWidth;
                }
                parameterView.UnitLength = this.UnitWidth;
                parameterView.StatusiconLength = this.StatusIconWidth;
                parameterView.Width = this.TotalWidth;
            }
            else if (Child is Fdi.Ui.View.ContentViews.ActionButtonView || Child is Fdi.Ui.View.ContentViews.WindowButtonView || Child is Fdi.Ui.View.ContentViews.TextView)
            {
                var ctrl = this._child as FrameworkElement;
                if (ctrl != null)
                {
                    ctrl.Width = this.InputFieldWidth;
                }
            }
            else
            {
                var groupView = this._child as Fdi.Ui.View.LayoutViews.GroupView;
                if (groupView != null)
                {
                    double width = 0;
                    var contentUidPanel2 = groupView.Content as UidPanel2;
                    if (contentUidPanel2.PanelRows.Count > 0)
                    {
                        var viewModel = groupView.DataContext as ViewModel.IMenuLayoutViewModel;
                        var labelWidth = this.MeasureString(viewModel.Label).Width  + 5;

                        // Uses the rows' current Width, read before the rows are invalidated
                        // below. Example: caption 120 + 5 = 125, widest row 300 and current input
                        // 100 give an input width of 300. The group's Width then becomes its
                        // TotalWidth, which includes the flat 12.
                        width = contentUidPanel2.PanelRows.Max(r => r.Width);

                        this._inputFieldWidth = this._defaultFieldWidth = Math.Max(((labelWidth > width) ? labelWidth : width), this._inputFieldWidth);

                        contentUidPanel2.PanelRows.InvalidateWidth();
                        contentUidPanel2.InvalidateArrange();

                        groupView.Width = this.TotalWidth;
                    }
                    else
                    {
                        contentUidPanel2.PanelRows.InvalidateWidth();
                        contentUidPanel2.InvalidateArrange();
                    }
                }
                else
                {
                    var tabView = _child as Fdi.Ui.View.LayoutViews.TabView;
                    if (tabView != null)
                    {
                        // Measuring with unlimited space makes DesiredSize report the width the
                        // tab content asks for. Only this record is updated; the tab view's Width
                        // is not set.
                        tabView.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

                        this._inputFieldWidth = this._defaultFieldWidth = tabView.DesiredSize.Width;
                    }
                    else
                    {
                        var imageView = _child as Fdi.Ui.View.ContentViews.ImageView;
                        if (imageView != null)
                        {
                            imageView.Width = this.TotalWidth;
                            // A width of 0 is still written to the image, but only a non-zero
                            // width triggers a re-measure. The chain walks image, UidPanel2,
                            // GroupView, UidPanel2 and stops at the first parent of another type.
                            // So only an image inside a group inside a panel makes that outer
                            // panel re-measure.
                            if (this.TotalWidth != 0)
                            {
                                ((((_child as FrameworkElement).Parent as UidPanel2)?.Parent as Fdi.Ui.View.LayoutViews.GroupView)?.Parent as UidPanel2)?.InvalidateMeasure();
                            }
                        }
                        else
                        {
                            var element = _child as FrameworkElement;
                            if (element != null)
                            {
                                element.Width = this.TotalWidth;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Measures text with a new TextBlock that is not in the visual tree. It uses default font
        /// settings rather than those the real view inherits, and a fresh TextBlock is created on
        /// each call.
        /// </summary>
        private Size MeasureString(String text)
        {
            var label = new TextBlock();
            label.Text = text;
            label.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return label.DesiredSize;
        }

        /// <summary>
        /// Update the width of the input field in control.
        /// </summary>
        /// <param name="inputFieldWidth"></param>
        public void UpdateInputFieldWidth(double inputFieldWidth)
        {
            // Example: with a default of 120, calling with 100 changes nothing, and calling with
            // 150 makes the field 150. A later call with 130 brings it back to 130, because the
            // test is against the default, not the current width.
            if (this._defaultFieldWidth < inputFieldWidth)
            {
                this._inputFieldWidth = inputFieldWidth;
            }
        }

        public void UpdateWidth(double labelWidth, double inputFieldWidth, double unitWidth, double statusIcon)
        {
            this._labelWidth = labelWidth;
            // This also resets the default, so later UpdateInputFieldWidth calls only widen beyond
            // this new value.
            this._defaultFieldWidth = this._inputFieldWidth = inputFieldWidth;
            this._unitWidth = unitWidth;
            this._statusIconWidth = statusIcon;
        }
    }
}
