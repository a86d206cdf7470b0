namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Extensions;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// The tag helper for Diagram tooltip.
    /// </summary>
    [HtmlTargetElement("tooltip", ParentTag = "kendo-diagram")]
    [RestrictChildren(ConnectionTemplateTagName, ShapeTemplateTagName)]
    [SuppressTagRendering]
    public class DiagramTooltipSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        private const string ConnectionTemplateTagName = "connection-template";
        private const string ShapeTemplateTagName = "shape-template";

        /// <summary>
        /// Gets the templates dictionary.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramTooltipSettingsTagHelper"/> class.
        /// </summary>
        public DiagramTooltipSettingsTagHelper()
        {
        }

        /// <summary>
        /// Initializes the <see cref="DiagramTooltipSettingsTagHelper"/> instance.
        /// </summary>
        /// <param name="context"><see cref="TagHelperContext"/></param>
        public override void Init(TagHelperContext context)
        {
            // The tooltip registers itself in the context before base initialization, so nested
            // template tags can find it as their parent.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <summary>
        /// Asynchronously executes the <see cref="DiagramTooltipSettingsTagHelper"/> with the given context and output.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        /// <returns>A <see cref="Task"/> that on completion updates the output.</returns>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content must run first so nested template tags can fill Templates before
            // Serialize reads it.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Called to add tooltip to its parent context, using <see cref="DiagramTagHelper"/>.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> for the tag helper.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentContext = typeof(DiagramTagHelper);
            // Without an enclosing diagram in the context the tooltip is not attached and stays
            // unused, with no error.
            if (context.Items.ContainsKey(parentContext))
            {
                // The diagram in Items is taken to be a DiagramTagHelper; any other type stored
                // under this key gives null and the assignment then throws.
                var parent = context.Items[parentContext] as DiagramTagHelper;
                parent.Tooltip = this;
            }
        }

        /// <summary>
        /// Serializes the settings in a dictionary.
        /// </summary>
        /// <returns>A dictionary that represent the serialized state of the settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            var result = SerializeSettings();

            // Inline templates from child tags override a handler set for the same key in
            // SerializeSettings, so the template wins when both are given.
            if (Templates.TryGetValue(ConnectionTemplateTagName, out var connectionTemplateContent))
            {
                result["connectionTemplate"] = connectionTemplateContent;
            }

            if (Templates.TryGetValue(ShapeTemplateTagName, out var shapeTemplateContent))
            {
                result["shapeTemplate"] = shapeTemplateContent;
            }

            return result;
        }

        /// <summary>
        /// Gets or sets the enabled state of the tooltip.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Gets or sets the connection template handler function for the tooltip.
        /// </summary>
        public string ConnectionTemplateHandler { get; set; }

        /// <summary>
        /// Gets or sets the shape template handler function for the tooltip.
        /// </summary>
        public string ShapeTemplateHandler { get; set; }

        /// <summary>
        /// Gets or sets the delay for the tooltip.
        /// </summary>
        public double? Delay { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only the settings that were given become keys, so an empty tooltip serializes to an
            // empty dictionary.
            var result = new Dictionary<string, object>();

            // A handler is sent as a descriptor holding only its name, so the client resolves the
            // function by that name.
            if (ConnectionTemplateHandler.HasValue())
            {
                result["connectionTemplate"] = new Kendo.Mvc.UI.ClientHandlerDescriptor { HandlerName = this.ConnectionTemplateHandler };
            }

            if (ShapeTemplateHandler.HasValue())
            {
                result["shapeTemplate"] = new Kendo.Mvc.UI.ClientHandlerDescriptor { HandlerName = this.ShapeTemplateHandler };
            }

            // A delay is written only when set, so the client default applies otherwise; the boxed
            // nullable value is stored.
            if (Delay.HasValue)
            {
                result["delay"] = Delay;
            }

            return result;
        }
    }
}
