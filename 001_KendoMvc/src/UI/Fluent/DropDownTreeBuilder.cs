/*
 * Writes DropDownTree settings straight onto the component held by WidgetBuilderBase and returns
 * the builder for chaining. Nested builders for checkboxes, the label and events each run the
 * caller's delegate at once on an object the component owns. Data comes from one of two paths.
 * BindTo sets local data on the component's DataSource, while DataSource hands that same
 * DataSource object to a ReadOnlyDataSourceBuilder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the DropDownTree widget.
    /// </summary>
    public class DropDownTreeBuilder : WidgetBuilderBase<DropDownTree, DropDownTreeBuilder>
    {
        /// <summary>
        /// All state lives on the component. This builder only forwards values to it.
        /// </summary>
        public DropDownTreeBuilder(DropDownTree component) : base(component)
        {
        }

        public DropDownTreeBuilder AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        public DropDownTreeBuilder AutoClose(bool value)
        {
            Component.AutoClose = value;
            return this;
        }

        public DropDownTreeBuilder CheckAll(bool value)
        {
            Component.CheckAll = value;
            return this;
        }

        public DropDownTreeBuilder ClearButton(bool value)
        {
            Component.ClearButton = value;
            return this;
        }

        public DropDownTreeBuilder DataTextField(string value)
        {
            Component.DataTextField = value;
            return this;
        }

        public DropDownTreeBuilder DataValueField(string value)
        {
            Component.DataValueField = value;
            return this;
        }

        public DropDownTreeBuilder Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        public DropDownTreeBuilder Filter(string value)
        {
            Component.Filter = value;
            return this;
        }

        public DropDownTreeBuilder Height(string value)
        {
            Component.Height = value;
            return this;
        }

        public DropDownTreeBuilder LoadOnDemand(bool value)
        {
            Component.LoadOnDemand = value;
            return this;
        }

        public DropDownTreeBuilder MinLength(int value)
        {
            Component.MinLength = value;
            return this;
        }

        public DropDownTreeBuilder Placeholder(string value)
        {
            Component.Placeholder = value;
            return this;
        }

        public DropDownTreeBuilder Template(string value)
        {
            Component.Template = value;
            return this;
        }

        public DropDownTreeBuilder ValueTemplate(string value)
        {
            Component.ValueTemplate = value;
            return this;
        }

        /// <summary>
        /// Value is a string and ValuePrimitive a separate flag. Neither call changes the other.
        /// </summary>
        public DropDownTreeBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        public DropDownTreeBuilder ValuePrimitive(bool value)
        {
            Component.ValuePrimitive = value;
            return this;
        }

        public DropDownTreeBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public DropDownTreeBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public DropDownTreeBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        /// <summary>
        /// Runs the delegate on the existing Component.Checkboxes object, the same one the bool
        /// overload below edits.
        /// </summary>
        public DropDownTreeBuilder Checkboxes(Action<DropDownTreeCheckboxesBuilder> configurator)
        {
            configurator(new DropDownTreeCheckboxesBuilder(Component.Checkboxes));
            return this;
        }

        public DropDownTreeBuilder Label(Action<DropDownTreeLabelSettingsBuilder> configurator)
        {
            // Unlike DropDownListBuilder, the label object passed here is Component.Label.
            configurator(new DropDownTreeLabelSettingsBuilder(Component.Label));
            return this;
        }

        public DropDownTreeBuilder Events(Action<DropDownTreeEventBuilder> configurator)
        {
            configurator(new DropDownTreeEventBuilder(Component.Events));
            return this;
        }

        /// <summary>
        /// Sets only Enabled on Component.Checkboxes, so other checkbox settings stay. If a
        /// delegate also set Enabled, whichever call runs last wins.
        /// </summary>
        public DropDownTreeBuilder Checkboxes(bool enabled)
        {
            Component.Checkboxes.Enabled = enabled;
            return this;
        }

        public DropDownTreeBuilder BindTo(System.Collections.IEnumerable data)
        {
            // Stores the sequence reference in Component.DataSource.Data without enumerating or
            // copying it here.
            Component.DataSource.Data = data;
            return this;
        }

        public DropDownTreeBuilder DataSource(Action<ReadOnlyDataSourceBuilder> configurator)
        {
            // The component's ViewContext and UrlGenerator are passed along with its DataSource,
            // so the data source builder works in the same view context as the widget.
            configurator(new ReadOnlyDataSourceBuilder(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }
    }
}
