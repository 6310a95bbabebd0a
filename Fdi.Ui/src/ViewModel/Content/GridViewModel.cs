/*
 * Builds a DataTable from the grid's vectors in the constructor and exposes its default view for
 * binding. Fixed values are written into their cells at once. Parameter cells are registered with
 * the data item store, filled once the registration callback reaches the owner thread, and then
 * kept current by DataUpdated handlers that are also posted there. Dispose releases every
 * registration and detaches every handler through the two lists kept for that purpose.
 */
namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Threading;

    using Fdi.Ui.Presentation;
    using Fdi.Ui.ViewModel.Layout;
    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// A grid: one row per vector, its heading followed by its items; a fixed value is shown as it
    /// is, a parameter with the value its device node holds.
    /// </summary>
    internal sealed class GridViewModel : ViewModelBase, IGridViewModel
    {
        private readonly DeviceContext _deviceContext;
        private readonly DataTable _rows = new DataTable();
        /// <summary>
        /// Holds one handle per followed cell, even when two cells share a node; each handle is
        /// released on Dispose.
        /// </summary>
        private readonly List<uint> _clientHandles = new List<uint>();
        /// <summary>
        /// Holds the removers for the DataUpdated handlers. They are kept because each handler is a
        /// closure over its own row and column and cannot be removed any other way.
        /// </summary>
        private readonly List<Action> _unsubscribes = new List<Action>();

        internal GridViewModel(IUidRendererState rendererState, DeviceContext deviceContext, LayoutViewModelBase parent, GridT grid)
            : base(rendererState)
        {
            _deviceContext = deviceContext;
            Label = grid.Label;
            Help = grid.Help;
            var vectors = grid.VectorList != null && grid.VectorList.Vector != null ? grid.VectorList.Vector : new VectorT[0];
            var items = vectors.Select(vector => vector.Items != null && vector.Items.Items != null ? vector.Items.Items : new object[0]).ToList();
            // The first column, whose name is empty, holds the vector heading.
            _rows.Columns.Add(string.Empty);
            // The column count follows the longest vector: vectors of 2 and 4 items give columns
            // "1" to "4". With no vectors, DefaultIfEmpty yields 0, and only the heading column
            // exists.
            for (var column = 1; column <= items.Select(row => row.Length).DefaultIfEmpty().Max(); column++)
            {
                _rows.Columns.Add(column.ToString(CultureInfo.InvariantCulture));
            }
            for (var index = 0; index < vectors.Length; index++)
            {
                // Cells past the end of a shorter vector stay empty.
                var row = _rows.Rows.Add(vectors[index].Heading);
                for (var column = 0; column < items[index].Length; column++)
                {
                    // An item that is neither a variant nor a parameter with a node path leaves
                    // its cell empty.
                    var variant = items[index][column] as VariantT;
                    var parameter = items[index][column] as ParameterT;
                    if (variant != null)
                    {
                        // Fixed values use the invariant culture, while device values below use
                        // the current culture.
                        row[column + 1] = Convert.ToString(variant.Item, CultureInfo.InvariantCulture);
                    }
                    else if (parameter != null && !string.IsNullOrEmpty(parameter.NodePath))
                    {
                        Follow(row, column + 1, parameter.NodePath);
                    }
                }
            }
        }

        public DataView Rows
        {
            get { return _rows.DefaultView; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _clientHandles.ForEach(handle => _deviceContext.DataItemStore.RemoveDataItem(handle, statusCode => { }));
                _clientHandles.Clear();
                _unsubscribes.ForEach(unsubscribe => unsubscribe());
                _unsubscribes.Clear();
            }
            base.Dispose(disposing);
        }

        private void Follow(DataRow row, int column, string nodePath)
        {
            _clientHandles.Add(_deviceContext.DataItemStore.AddDataItem(nodePath, statusCode => OwnerThread.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
            {
                // If the lookup finds no item, the cell stays empty and no handler is attached.
                var dataItem = _deviceContext.DataItemStore[nodePath];
                if (dataItem == null)
                {
                    return;
                }
                row[column] = dataItem.Value != null ? Convert.ToString(dataItem.Value.Value, CurrentCulture) : string.Empty;
                // Each update is posted to the owner thread, which is where the cells are written.
                // A null value empties the cell.
                EventHandler<DataUpdateEventArgs> updated = (sender, args) => OwnerThread.BeginInvoke(DispatcherPriority.Normal, (Action)(() => row[column] = args.Value != null ? Convert.ToString(args.Value.Value, CurrentCulture) : string.Empty));
                dataItem.DataUpdated += updated;
                _unsubscribes.Add(() => dataItem.DataUpdated -= updated);
            }))));
        }
    }
}
