namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Defines the fluent interface for configuring the checkpoint.
    /// </summary>
    public class CheckpointBuilder : WidgetBuilderBase<Checkpoint, CheckpointBuilder>
    {
        /// <summary>
        /// Kept alongside the base class's component so setters can write typed Checkpoint
        /// properties directly; it refers to the same object passed to the base constructor.
        /// </summary>
        private readonly Checkpoint container;

        public CheckpointBuilder(Checkpoint component) : base(component)
        {
            container = component;
        }

        /// <summary>
        /// Sets the JavaScript function that will be used to build custom HTML.
        /// </summary>
        /// <param name="value">The template handler.</param>
        public CheckpointBuilder TemplateHandler(string value)
        {
            // Stored as given with no check, so a null or empty name passes through unchanged.
            container.TemplateHandler = value;

            return this;
        }

        /// <summary>
        /// Sets the template that will be used to build custom HTML.
        /// </summary>
        /// <param name="template">The template.</param>
        public CheckpointBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // The template is rendered to a string once, here; later changes to the template
            // builder are not seen, and this overwrites any handler set by TemplateHandler, so the
            // last call wins.
            container.TemplateHandler = template.ToHtmlString();

            return this;
        }

        /// <summary>
        /// Configures the messages displayed by the checkpoint.
        /// </summary>
        public CheckpointBuilder Messages(Action<CheckpointMessagesSettingsBuilder> configurator)
        {
            // The configurator runs immediately against the checkpoint's own messages object, so
            // its changes land on the component; a null configurator throws when invoked.
            configurator(new CheckpointMessagesSettingsBuilder(container.Messages));

            return this;
        }

        /// <summary>
        /// Sets the state of the checkpoint.
        /// </summary>
        /// <param name="value">The state of the checkpoint.</param>
        public CheckpointBuilder State(CheckpointState value)
        {
            container.State = value;

            return this;
        }

        /// <summary>
        /// Specifies how the checkpoint is rendered in the UI.
        /// </summary>
        /// <param name="value">The display mode.</param>
        public CheckpointBuilder DisplayMode(CheckpointDisplayMode value)
        {
            container.DisplayMode = value;

            return this;
        }

        /// <summary>
        /// Configures the events of the component.
        /// </summary>
        public CheckpointBuilder Events(Action<CheckpointEventBuilder> configurator)
        {
            // Reads events through the base Component rather than the container field; both name
            // the same object, so handlers land in the checkpoint's event dictionary.
            configurator(new CheckpointEventBuilder(Component.Events));
            return this;
        }
    }
}
