#nullable enable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;


    /// <summary>
    /// Defines a generic container for grid columns lists directly accessible.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IGridColumnContainer<T> where T : class
    {
        /// <summary>
        /// Gets a list for the columns.
        /// </summary>
        IList<GridColumnBase<T>> Columns
        {
            // Getter only: columns are added to the returned list, and the list itself cannot be
            // replaced here.
            get;
        }
    } 
}
