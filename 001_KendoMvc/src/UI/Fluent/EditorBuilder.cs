/*
 * Sets Editor options on the component held by WidgetBuilderBase and returns the builder for
 * chaining. Events and Tools wrap collections the component owns in nested builders. The caller's
 * delegate runs on them right away, so added handlers and tools are already stored when the method
 * returns.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the Editor widget.
    /// </summary>
    public class EditorBuilder : WidgetBuilderBase<Editor, EditorBuilder>
    {
        public EditorBuilder(Editor component) : base(component)
        {
        }

        public EditorBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        public EditorBuilder Encoded(bool value)
        {
            Component.Encoded = value;
            return this;
        }

        public EditorBuilder Placeholder(string value)
        {
            Component.Placeholder = value;
            return this;
        }

        public EditorBuilder Resizable(bool value)
        {
            Component.Resizable = value;
            return this;
        }

        public EditorBuilder Events(Action<EditorEventBuilder> configurator)
        {
            configurator(new EditorEventBuilder(Component.Events));
            return this;
        }

        /// <summary>
        /// Sets the tools of the toolbar.
        /// </summary>
        public EditorBuilder Tools(Action<EditorToolFactory> configurator)
        {
            // The factory appends to Component.Tools after any tools already there. Call Clear
            // inside the delegate first to replace them.
            configurator(new EditorToolFactory(Component.Tools));
            return this;
        }

        /// <summary>
        /// Renders a content-editable div ("div") in place of the textarea.
        /// </summary>
        public EditorBuilder Tag(string value)
        {
            Component.Tag = value;
            return this;
        }
    }
}
