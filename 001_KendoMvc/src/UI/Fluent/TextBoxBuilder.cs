/*
 * Configures a generic TextBox<T> component with chained calls, each assigning one property on the
 * wrapped component and returning the same builder. The type parameter is carried only into the
 * label, prefix and suffix settings builders; Value still takes a string whatever T is. Nested
 * settings are edited by running the caller's delegate at once against a builder around the
 * matching sub-object.
 */
using System;

namespace Kendo.Mvc.UI.Fluent 
{
    public class TextBoxBuilder<T> : WidgetBuilderBase<TextBox<T>, TextBoxBuilder<T>>
    {
        private readonly TextBox<T> container;

        public TextBoxBuilder(TextBox<T> component) : base(component)
        {
            container = component;
        }

        public TextBoxBuilder<T> ClearButton(bool value) 
        {
            this.container.ClearButton = value;

            return this;
        }

        public TextBoxBuilder<T> Enable(bool value)
        {
            this.container.Enable = value;

            return this;
        }

        public TextBoxBuilder<T> InputMode(string value)
        {
            this.container.InputMode = value;

            return this;
        }

        /// <summary>
        /// Writes LabelValue, while the delegate overload edits the separate Label settings object;
        /// neither overload touches the other's property here.
        /// </summary>
        public TextBoxBuilder<T> Label(string label) 
        {
            this.container.LabelValue = label;

            return this;
        }

        public TextBoxBuilder<T> Label(Action<TextBoxLabelSettingsBuilder<T>> configurator) 
        {
            configurator(new TextBoxLabelSettingsBuilder<T>(this.container.Label));

            return this;
        }

        public TextBoxBuilder<T> Placeholder(string value)
        {
            this.container.Placeholder = value;

            return this;
        }

        public TextBoxBuilder<T> Readonly(bool value)
        {
            this.container.Readonly = value;

            return this;
        }

        public TextBoxBuilder<T> Value(string value)
        {
            this.container.Value = value;

            return this;
        }

        public TextBoxBuilder<T> Size(ComponentSize value)
        {
            this.container.Size = value;

            return this;
        }

        public TextBoxBuilder<T> Rounded(Rounded value)
        {
            this.container.Rounded = value;

            return this;
        }

        public TextBoxBuilder<T> FillMode(FillMode value)
        {
            this.container.FillMode = value;

            return this;
        }

        /// <summary>
        /// The event builder wraps the Events dictionary taken from the base class Component, so
        /// Change handlers registered in the delegate are stored directly in it.
        /// </summary>
        public TextBoxBuilder<T> Events(Action<TextBoxEventBuilder> configurator)
        {
            configurator(new TextBoxEventBuilder(Component.Events));
            return this;
        }

        /// <summary>
        /// PrefixOptions and SuffixOptions hand whatever object Component returns for those
        /// settings to their builders, so the delegate edits that object in place.
        /// </summary>
        public TextBoxBuilder<T> PrefixOptions(Action<TextBoxPrefixOptionsSettingsBuilder<T>> configurator)
        {
            configurator(new TextBoxPrefixOptionsSettingsBuilder<T>(Component.PrefixOptions));
            return this;
        }

        public TextBoxBuilder<T> SuffixOptions(Action<TextBoxSuffixOptionsSettingsBuilder<T>> configurator)
        {
            configurator(new TextBoxSuffixOptionsSettingsBuilder<T>(Component.SuffixOptions));
            return this;
        }
    }
}
