/*
 * Holds the column being configured and offers the setters shared by gantt column builders. Each
 * setter writes one value onto that column and returns the builder typed as the derived class, so
 * chained calls keep the derived builder's own methods. The column is fixed by the constructor and
 * cannot be replaced afterwards.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Setters common to the gantt's column builders; each returns the builder for chaining.
    /// </summary>
    public abstract class GanttColumnBuilderBase<TColumn, TColumnBuilder> : IHideObjectMembers
        where TColumn : IGanttColumn
        where TColumnBuilder : GanttColumnBuilderBase<TColumn, TColumnBuilder>
    {
        protected GanttColumnBuilderBase(TColumn column)
        {
            Column = column;
        }

        public TColumn Column { get; private set; }

        public TColumnBuilder Title(string text)
        {
            Column.Title = text;
            // The as-cast yields the derived builder when the subclass names itself as
            // TColumnBuilder, as the constraint intends.
            return this as TColumnBuilder;
        }

        public TColumnBuilder Width(int pixelWidth)
        {
            // Taken as a pixel count with no range check, so zero or negative widths are stored as
            // given.
            Column.Width = pixelWidth;
            return this as TColumnBuilder;
        }

        public TColumnBuilder Format(string value)
        {
            Column.Format = value;
            return this as TColumnBuilder;
        }

        public TColumnBuilder Editable(bool value)
        {
            Column.Editable = value;
            return this as TColumnBuilder;
        }

        public TColumnBuilder Expandable(bool value)
        {
            Column.Expandable = value;
            return this as TColumnBuilder;
        }

        public TColumnBuilder Hidden(bool value)
        {
            Column.Hidden = value;
            return this as TColumnBuilder;
        }

        public TColumnBuilder Filterable(bool value)
        {
            Column.Filterable.Enabled = value;
            return this as TColumnBuilder;
        }

        public TColumnBuilder Template(string value)
        {
            Column.Template = value;
            return this as TColumnBuilder;
        }

        public TColumnBuilder HeaderTemplate(string value)
        {
            Column.HeaderTemplate = value;
            return this as TColumnBuilder;
        }
    }
}
