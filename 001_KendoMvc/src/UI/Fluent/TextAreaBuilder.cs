/*
 * Configures a TextArea component through chained calls. The constructor keeps the component both
 * in the base builder and in the container field. Each method assigns one setting and returns the
 * same builder, so calls can be strung together. Nested settings (the label object, events, and
 * prefix and suffix options) are edited by handing that sub-object to a dedicated builder inside a
 * caller-supplied delegate. The delegate runs at once, before the method returns.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class TextAreaBuilder : WidgetBuilderBase<TextArea, TextAreaBuilder>
    {
        /// <summary>
        /// The component being configured; every plain setter writes straight into it, so nothing
        /// is held back for a later step.
        /// </summary>
        private readonly TextArea container;

        public TextAreaBuilder(TextArea component) : base(component)
        {
            container = component;
        }

        public TextAreaBuilder Enable(bool value)
        {
            this.container.Enable = value;

            return this;
        }

        public TextAreaBuilder InputMode(string value)
        {
            this.container.InputMode = value;

            return this;
        }

        /// <summary>
        /// Sets LabelValue, a different property from the Label settings object edited by the
        /// delegate overload below, so the text form and the delegate form write to different
        /// places.
        /// </summary>
        public TextAreaBuilder Label(string label) 
        {
            this.container.LabelValue = label;

            return this;
        }

        /// <summary>
        /// Runs the configurator immediately against a builder wrapping container.Label; whatever
        /// the delegate sets lands on that label object, and the delegate itself is not stored.
        /// </summary>
        public TextAreaBuilder Label(Action<TextAreaLabelSettingsBuilder> configurator) 
        {
            configurator(new TextAreaLabelSettingsBuilder(this.container.Label));

            return this;
        }

        /// <summary>
        /// MaxLength, Rows and MaxRows take double rather than int, and no range check is made
        /// here, so zero, negative or fractional values are passed on as given.
        /// </summary>
        public TextAreaBuilder MaxLength(double value)
        {
            this.container.MaxLength = value;

            return this;
        }

        public TextAreaBuilder Placeholder(string value)
        {
            this.container.Placeholder = value;

            return this;
        }

        public TextAreaBuilder Readonly(bool value)
        {
            this.container.Readonly = value;

            return this;
        }

        public TextAreaBuilder Rows(double value)
        {
            this.container.Rows = value;

            return this;
        }

        public TextAreaBuilder Value(string value)
        {
            this.container.Value = value;

            return this;
        }

        public TextAreaBuilder MaxRows(double value) 
        {
            this.container.MaxRows = value;

            return this;
        }

        public TextAreaBuilder Size(ComponentSize value)
        {
            this.container.Size = value;

            return this;
        }

        public TextAreaBuilder Rounded(Rounded value)
        {
            this.container.Rounded = value;

            return this;
        }

        public TextAreaBuilder FillMode(FillMode value)
        {
            this.container.FillMode = value;

            return this;
        }

        public TextAreaBuilder Overflow(TextAreaOverflow value) 
        {
            this.container.Overflow = value;

            return this;
        }

        public TextAreaBuilder Resize(TextAreaResize value) 
        {
            this.container.Resize = value;

            return this;
        }

        public TextAreaBuilder LayoutFlow(TextAreaLayoutFlow value)
        {
            this.container.LayoutFlow = value;

            return this;
        }

        /// <summary>
        /// Events, PrefixOptions and SuffixOptions reach the component through the base class
        /// Component property instead of the container field; the event builder receives the Events
        /// dictionary itself, so handlers registered in the delegate are added to it.
        /// </summary>
        public TextAreaBuilder Events(Action<TextAreaEventBuilder> configurator)
        {
            configurator(new TextAreaEventBuilder(Component.Events));
            return this;
        }

        public TextAreaBuilder PrefixOptions(Action<TextAreaPrefixOptionsSettingsBuilder> configurator)
        {
            configurator(new TextAreaPrefixOptionsSettingsBuilder(Component.PrefixOptions));
            return this;
        }

        public TextAreaBuilder SuffixOptions(Action<TextAreaSuffixOptionsSettingsBuilder> configurator)
        {
            configurator(new TextAreaSuffixOptionsSettingsBuilder(Component.SuffixOptions));
            return this;
        }
    }
}
