namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Extensions;
    using UI;

    /// <summary>
    /// The tag helper for Dialog action icon settings.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "action", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DialogActionIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DialogActionIconSettingsTagHelper"/> class.
        /// </summary>
        public DialogActionIconSettingsTagHelper()
        {
        }

        /// <summary>
        /// Initializes the <see cref="DialogActionIconSettingsTagHelper"/> instance.
        /// </summary>
        /// <param name="context"><see cref="TagHelperContext"/></param>
        public override void Init(TagHelperContext context)
        {
            // The icon adds itself to the context before base initialization, which keeps nested
            // lookups consistent with other child helpers.
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <summary>
        /// Asynchronously executes the <see cref="DialogActionIconSettingsTagHelper"/> with the given context and output.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        /// <returns>A <see cref="Task"/> that on completion updates the output.</returns>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is rendered even though the tag is self-closing, keeping the same
            // order as other child helpers before base processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Called to add icon settings to its parent context, using <see cref="DialogActionTagHelper"/>.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> for the tag helper.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentContext = typeof(DialogActionTagHelper);
            // If there is no enclosing dialog action, the icon settings are dropped without error.
            if (context.Items.ContainsKey(parentContext))
            {
                var parent = context.Items[parentContext] as DialogActionTagHelper;

                // Assigning replaces any earlier icon, so when an action has more than one icon
                // tag the last one wins.
                parent.IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the settings in a dictionary.
        /// </summary>
        /// <returns>A dictionary that represent the serialized state of the settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the icon name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the icon variant.
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Null and empty names are both skipped, so the name key is absent rather than blank.
            if (Name?.HasValue() == true)
            {
                result["name"] = this.Name;
            }

            if (Variant.HasValue)
            {
                // The variant is written in its serialized client form, not as the enum member
                // name.
                result["variant"] = this.Variant.Serialize();
            }

            return result;
        }
    }
}
