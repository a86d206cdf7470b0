namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Adds columns to the grid, in call order.
    /// </summary>
    public class GridColumnFactory<T> : IHideObjectMembers where T : class
    {
        public GridColumnFactory(Grid<T> container)
        {
            Container = container;
        }

        public Grid<T> Container { get; private set; }

        public virtual GridBoundColumnBuilder<T> Bound<TValue>(Expression<Func<T, TValue>> expression)
        {
            var column = new GridBoundColumn<T, TValue>(Container, expression);

            Container.Columns.Add(column);

            return new GridBoundColumnBuilder<T>(column);
        }

        /// <summary>
        /// A column bound to a member by name, for models without typed members.
        /// </summary>
        public virtual GridBoundColumnBuilder<T> Bound(string memberName)
        {
            var column = new GridBoundColumn<T, object>(Container, memberName);

            Container.Columns.Add(column);

            return new GridBoundColumnBuilder<T>(column);
        }

        public virtual GridTemplateColumnBuilder<T> Template(Action<T> template)
        {
            var column = new GridTemplateColumn<T>(Container, template);

            Container.Columns.Add(column);

            return new GridTemplateColumnBuilder<T>(column);
        }

        /// <summary>
        /// A column that shows only the given client template.
        /// </summary>
        public virtual GridTemplateColumnBuilder<T> Template(string clientTemplate)
        {
            var column = new GridTemplateColumn<T>(Container, null) { ClientTemplate = clientTemplate };

            Container.Columns.Add(column);

            return new GridTemplateColumnBuilder<T>(column);
        }

        public virtual GridActionColumnBuilder Command(Action<GridActionCommandFactory<T>> commandAction)
        {
            var column = new GridActionColumn<T>(Container);

            commandAction(new GridActionCommandFactory<T>(column));

            Container.Columns.Add(column);

            return new GridActionColumnBuilder(column);
        }

        /// <summary>
        /// The column whose cells pin and unpin their rows.
        /// </summary>
        public virtual GridPinColumnBuilder Pin()
        {
            var column = new GridPinColumn<T>(Container);

            Container.Columns.Add(column);

            return new GridPinColumnBuilder(column);
        }
    }
}
