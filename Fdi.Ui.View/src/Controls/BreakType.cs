/*
 * Kinds of layout break: a new row or a new column.
 */
namespace Fdi.Ui.View.Controls
{
    public enum BreakType
    {
        RowBreak,
        ColumnBreak
    }
}
