namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// A tree list column that holds other columns under one header.
    /// </summary>
    public interface ITreeListColumnGroup<T> where T : class
    {
        List<TreeListColumn<T>> Columns { get; }
    }
}
