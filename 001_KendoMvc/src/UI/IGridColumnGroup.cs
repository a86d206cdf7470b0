#nullable enable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents a column group for the <see cref="IGrid{T}"/>. Allows the definition of complex column 
    /// layouts using column groups. The columns in the column group can be specified via the <see cref="Columns"/>
    /// property or via the <see cref="Fluent.GridColumnGroupBuilder{T}"/> API.
    /// </summary>
    public interface IGridColumnGroup : IGridColumn
    {
        /// <summary>
        /// Gets the columns which are contained in the group. These columns can be specified either via
        /// the Columns collection on the interface directly, or via the API provided by <see cref="Fluent.GridColumnGroupBuilder{T}"/>.
        /// </summary>
        IEnumerable<IGridColumn>? Columns { get; }
    }
}
