/*
 * Adds the bound-column settings to the shared column setters of its base, writing each value onto
 * the IGridBoundColumn held in Column and returning this typed as GridBoundColumnBuilder<T>, so
 * base methods such as Title and these can be mixed in any order in one chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures a column bound to a member of the model.
    /// </summary>
    public class GridBoundColumnBuilder<T> : GridColumnBuilder<IGridBoundColumn, GridBoundColumnBuilder<T>>
        where T : class
    {
        public GridBoundColumnBuilder(IGridBoundColumn column) : base(column)
        {
        }

        /// <summary>
        /// The format of the cell values, such as "{0:d}".
        /// </summary>
        public GridBoundColumnBuilder<T> Format(string value)
        {
            Column.Format = value;
            return this;
        }

        /// <summary>
        /// These per-column switches are stored on the column only; the grid-wide Sortable,
        /// Filterable and Groupable settings are set separately on GridBuilder.
        /// </summary>
        public GridBoundColumnBuilder<T> Sortable(bool value)
        {
            Column.Sortable = value;
            return this;
        }

        public GridBoundColumnBuilder<T> Filterable(bool value)
        {
            Column.Filterable = value;
            return this;
        }

        public GridBoundColumnBuilder<T> Groupable(bool value)
        {
            Column.Groupable = value;
            return this;
        }

        public GridBoundColumnBuilder<T> Encoded(bool value)
        {
            Column.Encoded = value;
            return this;
        }

        /// <summary>
        /// ClientTemplate and ClientTemplateHandler go into separate properties; setting one does
        /// not clear the other.
        /// </summary>
        public GridBoundColumnBuilder<T> ClientTemplate(string value)
        {
            Column.ClientTemplate = value;
            return this;
        }

        public GridBoundColumnBuilder<T> ClientTemplateHandler(string value)
        {
            Column.ClientTemplateHandler = value;
            return this;
        }
    }
}
