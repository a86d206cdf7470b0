/*
 * Configures a ListBox by writing values onto the component and wrapping its toolbar, data source
 * and events in sub-builders passed to caller delegates. The parameterless overloads of
 * Navigatable, Reorderable and AutoBind forward true to the bool overloads. Every method returns
 * this builder so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="ListBox"/>.
    /// </summary>
    public class ListBoxBuilder : WidgetBuilderBase<ListBox, ListBoxBuilder>
    {
        public ListBoxBuilder(ListBox component) : base(component)
        {
        }

        public ListBoxBuilder DataTextField(string value)
        {
            Component.DataTextField = value;
            return this;
        }

        public ListBoxBuilder DataValueField(string value)
        {
            Component.DataValueField = value;
            return this;
        }

        public ListBoxBuilder ConnectWith(string value)
        {
            Component.ConnectWith = value;
            return this;
        }

        /// <summary>
        /// The array reference is stored as given, so later changes to the caller's array also
        /// change the component's value.
        /// </summary>
        public ListBoxBuilder DropSources(string[] value)
        {
            Component.DropSources = value;
            return this;
        }

        public ListBoxBuilder Navigatable(bool value)
        {
            Component.Navigatable = value;
            return this;
        }

        public ListBoxBuilder Navigatable()
        {
            return Navigatable(true);
        }

        public ListBoxBuilder Reorderable(bool value)
        {
            Component.Reorderable = value;
            return this;
        }

        public ListBoxBuilder Reorderable()
        {
            return Reorderable(true);
        }

        /// <summary>
        /// Template and TemplateId are separate properties; setting one leaves the other unchanged.
        /// </summary>
        public ListBoxBuilder Template(string value)
        {
            Component.Template = value;
            return this;
        }

        public ListBoxBuilder TemplateId(string value)
        {
            Component.TemplateId = value;
            return this;
        }

        /// <summary>
        /// Names a data source by id; this is a separate property from the DataSource configured
        /// through the builder below.
        /// </summary>
        public ListBoxBuilder DataSourceId(string value)
        {
            Component.DataSourceId = value;
            return this;
        }

        public ListBoxBuilder AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        public ListBoxBuilder AutoBind()
        {
            return AutoBind(true);
        }

        public ListBoxBuilder Selectable(ListBoxSelectable value)
        {
            Component.Selectable = value;
            return this;
        }

        /// <summary>
        /// Writes only the Enabled flag of the Draggable settings; other drag options are not set
        /// here.
        /// </summary>
        public ListBoxBuilder Draggable(bool value)
        {
            Component.Draggable.Enabled = value;
            return this;
        }

        public ListBoxBuilder Toolbar(Action<ListBoxToolbarSettingsBuilder> configurator)
        {
            configurator(new ListBoxToolbarSettingsBuilder(Component.Toolbar));
            return this;
        }

        public ListBoxBuilder DataSource(Action<DataSourceBuilder<object>> configurator)
        {
            // Items are typed as object because the list box has no model type; the builder also
            // receives the component's view context and URL generator.
            configurator(new DataSourceBuilder<object>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        public ListBoxBuilder Events(Action<ListBoxEventBuilder> configurator)
        {
            configurator(new ListBoxEventBuilder(Component.Events));
            return this;
        }
    }
}
