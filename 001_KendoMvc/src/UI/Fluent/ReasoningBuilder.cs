namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring <see cref="Reasoning"/>.
    /// </summary>
    public class ReasoningBuilder : WidgetBuilderBase<Reasoning, ReasoningBuilder>
    {
        /// <summary>
        /// This keeps a typed reference to the same component the base class holds, so these
        /// setters and the base builder's settings all land on one object.
        /// </summary>
        private readonly Reasoning container;

        /// <summary>
        /// Creates new instance of the <see cref="ReasoningBuilder"/> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public ReasoningBuilder(Reasoning component) : base(component)
        {
            container = component;
        }

        /// <summary>
        /// Specifies the primary text of the item.
        /// </summary>
        public ReasoningBuilder Label(string value)
        {
            container.Label = value;
            return this;
        }

        /// <summary>
        /// Specifies the secondary text of the item.
        /// </summary>
        public ReasoningBuilder SecondaryLabel(string value)
        {
            container.SecondaryLabel = value;
            return this;
        }

        /// <summary>
        /// Sets the name of a Kendo SVG icon.
        /// </summary>
        public ReasoningBuilder SvgIcon(string svgIcon)
        {
            // This stores only the icon name. The settings object used by the other overload is a
            // separate property and is left unchanged.
            container.SvgIcon = svgIcon;
            return this;
        }

        /// <summary>
        /// Sets the SVG icon settings.
        /// </summary>
        public ReasoningBuilder SvgIcon(System.Action<ReasoningSvgIconSettingsBuilder> configurator)
        {
            // The configurator edits the existing settings object in place. It must not be null,
            // and calling this overload twice applies both sets of changes to the same object.
            configurator(new ReasoningSvgIconSettingsBuilder(container.SvgIconSettings));
            return this;
        }

        /// <summary>
        /// Specifies whether to mark the item as completed.
        /// </summary>
        public ReasoningBuilder Completed(bool value)
        {
            container.Completed = value;
            return this;
        }

        /// <summary>
        /// Specifies whether the item is expanded
        /// </summary>
        public ReasoningBuilder Expanded(bool value)
        {
            // Expanded and Expandable are stored independently, and neither setter checks or
            // changes the other.
            container.Expanded = value;
            return this;
        }

        /// <summary>
        /// Specifies whether the item is expandable.
        /// </summary>
        public ReasoningBuilder Expandable(bool value)
        {
            container.Expandable = value;
            return this;
        }

        /// <summary>
        /// Specifies the content of the item.
        /// </summary>
        public ReasoningBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        /// <summary>
        /// Sets the name of a JavaScript function that will be used as a template.
        /// </summary>
        public ReasoningBuilder ContentTemplateHandler(string value)
        {
            container.ContentTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Specifies a template to be used to generate the content of the item.
        /// </summary>
        public ReasoningBuilder ContentTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // This shares ContentTemplateHandler with the string overload, so the last call wins.
            // Content is a separate property that neither template call clears.
            container.ContentTemplateHandler = template.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Specifies the text displayed alongside the item. Can be used to specify a timestamp, completion time, or another relevant time.
        /// </summary>
        public ReasoningBuilder Time(string value)
        {
            container.Time = value;
            return this;
        }

        /// <summary>
        /// Specifies the events that could be subscribed to in the Reasoning.
        /// </summary>
        public ReasoningBuilder Events(System.Action<ReasoningEventBuilder> configurator)
        {
            // Handlers go into the component's own event dictionary, so events registered in
            // several Events calls accumulate on the component.
            configurator(new ReasoningEventBuilder(Component.Events));
            return this;
        }
    }
}
