/*
 * Sets a radio group's state, value and layout directly on the wrapped component. Its item list
 * and event settings are reached through nested builders that are handed to caller actions. Each
 * method returns the builder, and a repeated setter call replaces the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the RadioGroup widget.
    /// </summary>
    public class RadioGroupBuilder : WidgetBuilderBase<RadioGroup, RadioGroupBuilder>
    {
        public RadioGroupBuilder(RadioGroup component) : base(component)
        {
        }

        public RadioGroupBuilder Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        public RadioGroupBuilder LabelPosition(RadioGroupLabelPosition value)
        {
            Component.LabelPosition = value;
            return this;
        }

        public RadioGroupBuilder Layout(RadioGroupLayout value)
        {
            Component.Layout = value;
            return this;
        }

        public RadioGroupBuilder Value(string value)
        {
            // The value is a plain string stored as given, with no check in this builder.
            Component.Value = value;
            return this;
        }

        public RadioGroupBuilder Items(Action<RadioGroupItemFactory> configurator)
        {
            // The factory works on the component's own Items collection, so changes made across
            // several Items calls all land in the same list.
            configurator(new RadioGroupItemFactory(Component.Items));
            return this;
        }

        public RadioGroupBuilder Events(Action<RadioGroupEventBuilder> configurator)
        {
            // The event builder likewise wraps the component's single Events object, so repeated
            // calls edit it in place.
            configurator(new RadioGroupEventBuilder(Component.Events));
            return this;
        }
    }
}
