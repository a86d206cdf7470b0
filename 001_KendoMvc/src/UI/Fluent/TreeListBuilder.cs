/*
 * Fluent builder for a TreeList<T> component inherited through WidgetBuilderBase. The boolean
 * switches and Height set one property each. Columns, Toolbar, Pdf, DataSource and Events run a
 * caller lambda over a nested factory or builder. Sortable and Pageable keep an Enabled flag on
 * their settings objects, and their overloads set that flag alongside any further options.
 * DataSource is the only method that also passes the component's ViewContext and UrlGenerator to
 * its builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="TreeList{T}"/>.
    /// </summary>
    public class TreeListBuilder<T> : WidgetBuilderBase<TreeList<T>, TreeListBuilder<T>> where T : class
    {
        public TreeListBuilder(TreeList<T> component) : base(component)
        {
        }

        /// <summary>
        /// Unlike the other nested configurators, the column factory receives the whole component
        /// rather than a sub-object of it.
        /// </summary>
        public TreeListBuilder<T> Columns(Action<TreeListColumnFactory<T>> configurator)
        {
            configurator(new TreeListColumnFactory<T>(Component));
            return this;
        }

        public TreeListBuilder<T> Toolbar(Action<TreeListToolbarFactory<T>> configurator)
        {
            configurator(new TreeListToolbarFactory<T>(Component.Toolbar));
            return this;
        }

        public TreeListBuilder<T> Sortable()
        {
            return Sortable(true);
        }

        /// <summary>
        /// Only toggles Enabled; Mode and AllowUnsort keep whatever values they had, for example
        /// from an earlier Sortable(mode) call.
        /// </summary>
        public TreeListBuilder<T> Sortable(bool value)
        {
            Component.Sortable.Enabled = value;
            return this;
        }

        /// <summary>
        /// Sets all three sort settings at once. A later Sortable(false) turns sorting off but
        /// leaves Mode and AllowUnsort as set here.
        /// </summary>
        public TreeListBuilder<T> Sortable(TreeListSortMode mode, bool allowUnsort = true)
        {
            Component.Sortable.Enabled = true;
            Component.Sortable.Mode = mode;
            Component.Sortable.AllowUnsort = allowUnsort;
            return this;
        }

        /// <summary>
        /// There is no Pageable(false) overload, so this method can only switch paging on.
        /// </summary>
        public TreeListBuilder<T> Pageable()
        {
            Component.Pageable.Enabled = true;
            return this;
        }

        /// <summary>
        /// Enabled is set before the lambda runs, so the lambda sees pageable settings that are
        /// already switched on.
        /// </summary>
        public TreeListBuilder<T> Pageable(Action<PageableBuilder> configurator)
        {
            Component.Pageable.Enabled = true;
            configurator(new PageableBuilder(Component.Pageable));
            return this;
        }

        public TreeListBuilder<T> Pdf(Action<TreeListPdfSettingsBuilder<T>> configurator)
        {
            configurator(new TreeListPdfSettingsBuilder<T>(Component.Pdf));
            return this;
        }

        public TreeListBuilder<T> AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        /// <summary>
        /// Filterable, Editable, Navigatable, Resizable, Reorderable and Selectable default to
        /// true, so calling any of them with no argument enables it.
        /// </summary>
        public TreeListBuilder<T> Filterable(bool value = true)
        {
            Component.Filterable = value;
            return this;
        }

        public TreeListBuilder<T> Editable(bool value = true)
        {
            Component.Editable = value;
            return this;
        }

        public TreeListBuilder<T> Navigatable(bool value = true)
        {
            Component.Navigatable = value;
            return this;
        }

        public TreeListBuilder<T> Resizable(bool value = true)
        {
            Component.Resizable = value;
            return this;
        }

        public TreeListBuilder<T> Reorderable(bool value = true)
        {
            Component.Reorderable = value;
            return this;
        }

        public TreeListBuilder<T> Selectable(bool value = true)
        {
            Component.Selectable = value;
            return this;
        }

        public TreeListBuilder<T> Height(string value)
        {
            Component.Height = value;
            return this;
        }

        /// <summary>
        /// The lambda runs at once with the DataSource, ViewContext and UrlGenerator values these
        /// properties hold at the time of the call.
        /// </summary>
        public TreeListBuilder<T> DataSource(Action<DataSourceBuilder<T>> configurator)
        {
            configurator(new DataSourceBuilder<T>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        public TreeListBuilder<T> Events(Action<TreeListEventBuilder> configurator)
        {
            configurator(new TreeListEventBuilder(Component.Events));
            return this;
        }
    }
}
