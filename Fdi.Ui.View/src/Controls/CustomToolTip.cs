/*
 * A ToolTip subclass that collapses itself when its content has nothing to show. On each opening
 * it also copies its own show duration onto the element it is placed on. The static constructor
 * registers that duration property with a default of 30000. It also makes a
 * ToolTipContentTemplateSelector the default ContentTemplateSelector, so content objects get a
 * template chosen by their type. CanOpenToolTip tests content in the same interface order as that
 * selector, and OnOpened uses its answer to set Visibility before the base class handles the
 * opening.
 */
using System.Windows;
using System.Windows.Controls;


namespace Fdi.Ui.View.Controls
{
    internal class CustomToolTip : System.Windows.Controls.ToolTip
    {
        /// <summary>
        /// Stored as uint. OnOpened casts it to int and hands it to ToolTipService.ShowDuration,
        /// which counts milliseconds, so the default 30000 means 30 seconds.
        /// </summary>
        public static readonly DependencyProperty ToolTipShowDurationProperty;
        
        const uint DefaultShowDuration =  30000;

        static CustomToolTip()
        {
            ToolTipShowDurationProperty = DependencyProperty.Register("ToolTipShowDuration",
                                                         typeof(uint),
                                                         typeof(CustomToolTip),
                                                         new PropertyMetadata(DefaultShowDuration));

            // The metadata default is a single selector instance created here. It is shared by
            // every CustomToolTip that does not set its own selector.
            ContentTemplateSelectorProperty.OverrideMetadata(typeof (CustomToolTip), new FrameworkPropertyMetadata(new ToolTipContentTemplateSelector(),
                                                                                                                   delegate(DependencyObject o, DependencyPropertyChangedEventArgs args)
                                                                                                                   {
                                                                                                                   }));
        }
       

        public CustomToolTip()
        {
            // An implicit style keyed by the ToolTip type would not match this subclass by itself.
            // The resource reference applies that style and follows later changes to it.
            SetResourceReference(StyleProperty, typeof(System.Windows.Controls.ToolTip));
            MinWidth = 100;
            MaxWidth = 700;
            MaxHeight = 800;
        }

        public uint ToolTipShowDuration
        {
            get { return (uint)GetValue(ToolTipShowDurationProperty); }
            set { SetValue(ToolTipShowDurationProperty, value); }
        }

        protected override void OnOpened(RoutedEventArgs e)
        {
            var canOpen = CanOpenToolTip();

            // This is evaluated on every opening, so content that later gains or loses text
            // changes the visibility. A Collapsed tip still opens but shows nothing.
            Visibility = canOpen ? Visibility.Visible : Visibility.Collapsed;

            ToolTip source = e.Source as ToolTip;
            if(source != null)
            {
                UIElement target = source.PlacementTarget;
                if (target != null)
                {
                    // ToolTipService reads the show duration from the placement target, not from
                    // the ToolTip, so this tip's duration is written onto the owning element.
                    ToolTipService.SetShowDuration(target, (int)ToolTipShowDuration);
                }
            }

            base.OnOpened(e);
        }

        /// <summary>
        /// The first cast that succeeds decides, going from the most specific view model interface
        /// down. A string counts only if it is non-empty. A matching view model counts if any of
        /// its listed text properties is non-empty. For example, a numeric parameter with empty
        /// Label and Help but a ChangeStateToolTipText still shows. Any other content, including
        /// null, gives false and the tip is collapsed.
        /// </summary>
        private bool CanOpenToolTip()
        {
            var textContent = Content as string;
            if (textContent != null)
            {
                return !string.IsNullOrEmpty(textContent);
            }

            var numericParameterContent = Content as Fdi.Ui.ViewModel.INumericParameterViewModel;
            if (numericParameterContent != null)
            {
                return !string.IsNullOrEmpty(numericParameterContent.Label) ||
                       !string.IsNullOrEmpty(numericParameterContent.Help) ||
                       !string.IsNullOrEmpty(numericParameterContent.ChangeStateToolTipText);
            }

            // Only this kind includes FormatString in the test, so a date or time parameter that
            // has nothing but a format string still shows a tip.
            var dateTimeParameterContent = Content as Fdi.Ui.ViewModel.IDateTimeOrTimestampParameterViewModelBase;
            if (dateTimeParameterContent != null)
            {
                return !string.IsNullOrEmpty(dateTimeParameterContent.Label) ||
                    !string.IsNullOrEmpty(dateTimeParameterContent.Help) ||
                    !string.IsNullOrEmpty(dateTimeParameterContent.FormatString) ||
                    !string.IsNullOrEmpty(dateTimeParameterContent.ChangeStateToolTipText);
            }

            var parameterContent = Content as Fdi.Ui.ViewModel.IParameterViewModelBase;
            if (parameterContent != null)
            {
                return !string.IsNullOrEmpty(parameterContent.Label) ||
                       !string.IsNullOrEmpty(parameterContent.Help) ||
                       !string.IsNullOrEmpty(parameterContent.ChangeStateToolTipText);
            }

            var viewModelContent = Content as Fdi.Ui.ViewModel.IViewModelBase;
            if (viewModelContent != null)
            {
                return !string.IsNullOrEmpty(viewModelContent.Label) || !string.IsNullOrEmpty(viewModelContent.Help);
            }

            return false;
        }
    }
}
