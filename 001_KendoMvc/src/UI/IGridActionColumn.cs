namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines a grid column which contains action commands.
    /// </summary>
    public interface IGridActionColumn : IGridColumn
    {
        /// <summary>
        /// Gets the collection of action commands for the row.
        /// </summary>
        IList<IGridActionCommand> Commands { get; }
    }
}
