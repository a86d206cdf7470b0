/*
 * Configures a one-time-password input component, with setters copying values onto its properties.
 * Items has two overloads that write separate properties: a number stored on Items, and a delegate
 * that adds group entries to ItemsList through a factory. Calling both sets both properties.
 * Events hands the component's event dictionary to an event builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the OTPInput widget.
    /// </summary>
    public class OTPInputBuilder : WidgetBuilderBase<OTPInput, OTPInputBuilder>
    {
        public OTPInputBuilder(OTPInput component) : base(component)
        {
        }

        public OTPInputBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        /// <summary>
        /// The count is a double stored unchecked, so a fractional or negative value passes
        /// through.
        /// </summary>
        public OTPInputBuilder Items(double value)
        {
            Component.Items = value;
            return this;
        }

        public OTPInputBuilder Items(Action<OTPInputItemFactory> configurator)
        {
            // Each Add inside the delegate appends one new item to the list and returns its
            // builder. Nothing clears the list, so a second call adds after the entries of the
            // first.
            configurator(new OTPInputItemFactory(Component.ItemsList));
            return this;
        }

        public OTPInputBuilder Placeholder(string value)
        {
            Component.Placeholder = value;
            return this;
        }

        public OTPInputBuilder Separator(string value)
        {
            Component.Separator = value;
            return this;
        }

        public OTPInputBuilder Space(bool value)
        {
            Component.Space = value;
            return this;
        }

        public OTPInputBuilder Type(OTPType value)
        {
            Component.Type = value;
            return this;
        }

        public OTPInputBuilder InputMode(string value)
        {
            Component.InputMode = value;
            return this;
        }

        public OTPInputBuilder Enable(bool value)
        {
            Component.Enable = value;
            return this;
        }

        /// <summary>
        /// Unlike NumericTextBoxBuilder.Readonly, there is no default argument here, so the flag
        /// must be passed.
        /// </summary>
        public OTPInputBuilder Readonly(bool value)
        {
            Component.Readonly = value;
            return this;
        }

        public OTPInputBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public OTPInputBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public OTPInputBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public OTPInputBuilder Events(Action<OTPInputEventBuilder> configurator)
        {
            configurator(new OTPInputEventBuilder(Component.Events));
            return this;
        }
    }
}
