/*
 * Configures a ListView for model type T. Most methods write one value onto the component;
 * Pageable, Selectable, Scrollable and Editable also switch the matching settings on, and Flex and
 * Grid set the layout name along with their own options. The data source and events are configured
 * through sub-builders handed to caller delegates, and every method returns this builder for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="ListView{T}"/>.
    /// </summary>
    public class ListViewBuilder<T> : WidgetBuilderBase<ListView<T>, ListViewBuilder<T>> where T : class
    {
        public ListViewBuilder(ListView<T> component) : base(component)
        {
        }

        public ListViewBuilder<T> TagName(string value)
        {
            Component.TagName = value;
            return this;
        }

        /// <summary>
        /// The id of the script element that holds the item template.
        /// </summary>
        public ListViewBuilder<T> ClientTemplateId(string value)
        {
            Component.ClientTemplateId = value;
            return this;
        }

        public ListViewBuilder<T> ClientAltTemplateId(string value)
        {
            Component.ClientAltTemplateId = value;
            return this;
        }

        public ListViewBuilder<T> AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        /// <summary>
        /// There is no overload taking a bool, so this builder can only switch navigation on.
        /// </summary>
        public ListViewBuilder<T> Navigatable()
        {
            Component.Navigatable = true;
            return this;
        }

        public ListViewBuilder<T> Height(string value)
        {
            Component.Height = value;
            return this;
        }

        /// <summary>
        /// Flex and Grid below overwrite this value with "flex" or "grid", so whichever of the
        /// three runs last decides the layout.
        /// </summary>
        public ListViewBuilder<T> Layout(string value)
        {
            Component.Layout = value;
            return this;
        }

        public ListViewBuilder<T> Pageable()
        {
            Component.Pageable.Enabled = true;
            return this;
        }

        public ListViewBuilder<T> Pageable(Action<PageableBuilder> configurator)
        {
            // Enables paging before the delegate runs, so calling this overload alone turns paging
            // on.
            Component.Pageable.Enabled = true;
            configurator(new PageableBuilder(Component.Pageable));
            return this;
        }

        public ListViewBuilder<T> Selectable()
        {
            // The parameterless overload picks Single mode. Example: Selectable() sets Enabled to
            // true and Mode to ListViewSelectionMode.Single.
            return Selectable(ListViewSelectionMode.Single);
        }

        public ListViewBuilder<T> Selectable(ListViewSelectionMode mode)
        {
            Component.Selectable.Enabled = true;
            Component.Selectable.Mode = mode;
            return this;
        }

        public ListViewBuilder<T> Scrollable()
        {
            Component.Scrollable.Enabled = true;
            return this;
        }

        public ListViewBuilder<T> Scrollable(ListViewScrollableMode mode)
        {
            Component.Scrollable.Enabled = true;
            Component.Scrollable.Mode = mode;
            return this;
        }

        /// <summary>
        /// Turns editing on, with the given edit template or the client's default one.
        /// </summary>
        public ListViewBuilder<T> Editable(string templateId = null)
        {
            // A null template id, which is the default, still enables editing. The id is
            // overwritten either way, so a later Editable() clears an id that was set earlier.
            Component.Editable.Enabled = true;
            Component.Editable.TemplateId = templateId;
            return this;
        }

        public ListViewBuilder<T> Flex(string direction, string wrap)
        {
            // Example: Flex("column", "wrap") sets Layout to "flex", Direction to "column" and
            // Wrap to "wrap"; grid settings set earlier are left as they were.
            Component.Layout = "flex";
            Component.Flex.Direction = direction;
            Component.Flex.Wrap = wrap;
            return this;
        }

        public ListViewBuilder<T> Grid(double cols, double? rows = null, double? gutter = null)
        {
            // Rows and gutter default to null and are always written, so Grid(3) clears rows and
            // gutter set by an earlier Grid call. For example, Grid(3, 2) gives Cols 3, Rows 2 and
            // Gutter null.
            Component.Layout = "grid";
            Component.Grid.Cols = cols;
            Component.Grid.Rows = rows;
            Component.Grid.Gutter = gutter;
            return this;
        }

        public ListViewBuilder<T> DataSource(Action<DataSourceBuilder<T>> configurator)
        {
            configurator(new DataSourceBuilder<T>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        public ListViewBuilder<T> Events(Action<ListViewEventBuilder> configurator)
        {
            configurator(new ListViewEventBuilder(Component.Events));
            return this;
        }
    }
}
