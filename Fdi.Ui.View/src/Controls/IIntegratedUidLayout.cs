using System;

namespace Fdi.Ui.View.Controls
{
    /// <summary>
    /// A child that brings its own column layout: the panels take its ColumnCount (when at least
    /// 1) as its column span instead of its UidWidth.
    /// </summary>
    public interface IIntegratedUidLayout
    {
        bool SpanRow { get; }
        int? ColumnCount { get; }
        event EventHandler ColumnCountChanged;
    }
}
