/*
 * A combo box for enumeration parameters that drives the view model's modification cycle from
 * drop-down and selection events. Opening the list while the parameter is idle calls
 * PrepareModification, and the list is opened again once that succeeds. A selection made while the
 * list is closed and the parameter is idle is reverted and the list is opened instead, so a value
 * is chosen only after preparation. A selection made while Modified is sent with
 * CompleteModification, and closing the list while still Modified calls CancelModification.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using uFdiDtm.DataContracts.ActionManagement;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.Controls
{
    internal class EnumParameterComboBox : ComboBox
    {
        /// <summary>
        /// Set just before the revert in OnSelectionChanged. The nested SelectionChanged that the
        /// revert raises sees the flag, clears it and runs only the base handler.
        /// </summary>
        bool _cancellingSelection;

        public EnumParameterComboBox()
        {
            this.SetResourceReference(StyleProperty, typeof(ComboBox));
        }

        protected override void OnDropDownOpened(EventArgs e)
        {
            var parameter = DataContext as IEnumerationViewModel;
            if (IsInitialized && parameter != null && !parameter.IsUpdatingServerValue)
            {
                if (parameter.ModificationState == ModificationState.NotModified
                    || parameter.ModificationState == ModificationState.ModificationCancelled)
                {
                    // The callback sets IsDropDownOpen again only when preparation reports no
                    // exception. On failure nothing in the callback runs.
                    parameter.PrepareModification(ex =>
                    {
                        if (ex == null)
                        {
                            IsDropDownOpen = true;
                        }
                    });
                }
            }

            base.OnDropDownOpened(e);
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Returning null means this control exposes no UI Automation peer.
            return null;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (_cancellingSelection)
            {
                _cancellingSelection = false;
                base.OnSelectionChanged(e);
                return;
            }

            var parameter = DataContext as IEnumerationViewModel;
            // Before Loaded the change is the first transfer of the SelectedItem binding, not a choice.
            if (!IsInitialized
                || !IsLoaded
                || parameter == null
                || parameter.IsUpdatingServerValue)
            {
                base.OnSelectionChanged(e);
                return;
            }

            // Example: the list is closed and the state is NotModified, and a key press moves the
            // selection from item A to B. The base handler runs, then A is put back and the list
            // is opened. Opening the list triggers PrepareModification in OnDropDownOpened.
            if (!IsDropDownOpen)
            {
                if (parameter.ModificationState == ModificationState.NotModified
                    || parameter.ModificationState == ModificationState.ModificationCancelled )
                {
                    base.OnSelectionChanged(e);

                    // RemovedItems holds the item that was selected before this change, and only
                    // its first entry is used.
                    var oldValue = e.RemovedItems != null && e.RemovedItems.Count >= 1
                                       ? e.RemovedItems[0]
                                       : null;

                    _cancellingSelection = true;

                    // With no removed item, oldValue is null and the selection is cleared.
                    // SetCurrentValue keeps the SelectedItem binding, which a local value would replace.
                    SetCurrentValue(SelectedItemProperty, oldValue);
                    IsDropDownOpen = true;

                    return;
                }
            }
            // Reached with the list open, or with the list closed while already Modified. Any
            // error passed to the empty CompleteModification callback is ignored.
            if (parameter.ModificationState == ModificationState.Modified)
            {
                var enumCodeItem = SelectedItem as EnumerationItemT;
                if (enumCodeItem != null)
                {
                    parameter.CompleteModification(enumCodeItem.Value, ex => { });
                }
            }

            base.OnSelectionChanged(e);
            // Runs after every selection change that gets past the early returns, whether or not a
            // value was completed.
            parameter.ControlModify();
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            // If the list closes while the state is still Modified, the prepared modification is
            // cancelled. Preparing without choosing a value therefore leaves nothing pending.
            var parameter = DataContext as IEnumerationViewModel;
            if (IsInitialized && parameter != null && !parameter.IsUpdatingServerValue)
            {
                if (parameter.ModificationState == ModificationState.Modified)
                {
                    parameter.CancelModification();
                }
            }
            base.OnDropDownClosed(e);
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);

            // Only focus that lands on the combo box itself is passed on to the next element in
            // traversal order. Focus that reaches one of its inner elements is left there.
            if (e.OriginalSource == this)
            {
                MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }
}
