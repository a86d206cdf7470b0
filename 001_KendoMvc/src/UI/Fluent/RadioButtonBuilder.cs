/*
 * Configures a RadioButton through a builder that keeps a second reference, container, to the same
 * component the base class exposes as Component. Some methods write through container and others
 * through Component, but both point to one object. Each call mutates it and returns the builder.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class RadioButtonBuilder : WidgetBuilderBase<RadioButton, RadioButtonBuilder>
    {
        /// <summary>
        /// The same instance passed to base(component), so writes here are visible through
        /// Component.
        /// </summary>
        private readonly RadioButton container;

        public RadioButtonBuilder(RadioButton component) : base(component)
        {
            container = component;
        }

        public RadioButtonBuilder Checked(bool value)
        {
            container.Checked = value;
            return this;
        }

        public RadioButtonBuilder Encoded(bool value)
        {
            container.Encoded = value;

            return this;
        }

        public RadioButtonBuilder Label(string value)
        {
            container.Label = value;

            return this;
        }

        public RadioButtonBuilder Size(ComponentSize value)
        {
            container.Size = value;

            return this;
        }

        /// <summary>
        /// The event builder records handlers on Component.Events; repeated calls add to or
        /// overwrite that same collection.
        /// </summary>
        public RadioButtonBuilder Events(Action<RadioButtonEventBuilder> configurator)
        {
            configurator(new RadioButtonEventBuilder(Component.Events));

            return this;
        }

        /// <summary>
        /// Accepts any object, which is stored without conversion.
        /// </summary>
        public RadioButtonBuilder Value(object value)
        {
            Component.Value = value;

            return this;
        }

        /// <summary>
        /// The method is Enable, but the property it writes is Enabled.
        /// </summary>
        public RadioButtonBuilder Enable(bool value)
        {
            container.Enabled = value;

            return this;
        }
    }
}
