/*
 * Fluent builder that writes ResponsivePanel settings directly onto the component passed to its
 * constructor, and returns itself so calls can chain. Content can be an action, an inline template
 * function or raw HTML, and each form goes to a different Template slot. Event handlers reach the
 * component's event dictionary through a separate event builder.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the ResponsivePanel component.
    /// </summary>
    public class ResponsivePanelBuilder : WidgetBuilderBase<ResponsivePanel, ResponsivePanelBuilder>
    {
        /// <summary>
        /// This is the same object as Component, so setters can use either reference.
        /// </summary>
        private readonly ResponsivePanel container;

        public ResponsivePanelBuilder(ResponsivePanel component) : base(component)
        {
            container = component;
        }

        /// <summary>
        /// Each Content overload sets only its own Template field and leaves the others as they
        /// are, so calling two overloads leaves both set.
        /// </summary>
        public ResponsivePanelBuilder Content(Action value)
        {
            Component.Template.Content = value;
            return this;
        }


        public ResponsivePanelBuilder Content(Func<object, object> value)
        {
            Component.Template.InlineTemplate = value;
            return this;
        }

        public ResponsivePanelBuilder Content(string value)
        {
            Component.Template.Html = value;
            return this;
        }

        public ResponsivePanelBuilder AutoClose(bool value)
        {
            container.AutoClose = value;
            return this;
        }

        public ResponsivePanelBuilder Breakpoint(double value)
        {
            container.Breakpoint = value;
            return this;
        }

        public ResponsivePanelBuilder Nonce(string value)
        {
            container.Nonce = value;
            return this;
        }

        public ResponsivePanelBuilder ToggleButton(string value)
        {
            container.ToggleButton = value;
            return this;
        }

        public ResponsivePanelBuilder Orientation(ResponsivePanelOrientation value)
        {
            container.Orientation = value;
            return this;
        }

        public ResponsivePanelBuilder Orientation(string value)
        {
            // Parsing ignores case. A name not defined in the enum makes Enum.Parse throw
            // ArgumentException, and null throws ArgumentNullException.
            container.Orientation = (ResponsivePanelOrientation)Enum.Parse(typeof(ResponsivePanelOrientation), value, true);
            return this;
        }

        public ResponsivePanelBuilder Events(Action<ResponsivePanelEventBuilder> configurator)
        {
            configurator(new ResponsivePanelEventBuilder(Component.Events));

            return this;
        }
    }
}
