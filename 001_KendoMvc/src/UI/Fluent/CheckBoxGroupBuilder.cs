/*
 * Configures a CheckBoxGroup widget through its component, which WidgetBuilderBase exposes as
 * Component. Scalar options are written straight to the component. Items and Events wrap the
 * component's existing collections in a factory or event builder that the caller's action fills.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the CheckBoxGroup widget.
    /// </summary>
    public class CheckBoxGroupBuilder : WidgetBuilderBase<CheckBoxGroup, CheckBoxGroupBuilder>
    {
        public CheckBoxGroupBuilder(CheckBoxGroup component) : base(component)
        {
        }

        public CheckBoxGroupBuilder Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        public CheckBoxGroupBuilder LabelPosition(CheckBoxGroupLabelPosition value)
        {
            Component.LabelPosition = value;
            return this;
        }

        public CheckBoxGroupBuilder Layout(CheckBoxGroupLayout value)
        {
            Component.Layout = value;
            return this;
        }

        /// <summary>
        /// The array is handed to Component.Value with no null, empty or duplicate check in this
        /// method.
        /// </summary>
        public CheckBoxGroupBuilder Value(string[] value)
        {
            Component.Value = value;
            return this;
        }

        /// <summary>
        /// Calling Items twice creates two factories over the same Component.Items collection, so
        /// the second call does not start from an empty list.
        /// </summary>
        public CheckBoxGroupBuilder Items(Action<CheckBoxGroupItemFactory> configurator)
        {
            configurator(new CheckBoxGroupItemFactory(Component.Items));
            return this;
        }

        public CheckBoxGroupBuilder Events(Action<CheckBoxGroupEventBuilder> configurator)
        {
            // The event builder writes into Component.Events, which is shared with any earlier
            // Events call.
            configurator(new CheckBoxGroupEventBuilder(Component.Events));
            return this;
        }
    }
}
