using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the settings for the KendoActionSheet's action button icon.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "action-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ActionSheetActionButtonIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionSheetActionButtonIconSettingsTagHelper"/> class.
        /// </summary>
        public ActionSheetActionButtonIconSettingsTagHelper()
        {
        }

        /// <summary>
        /// Overridden Init method which adds itself to the parent context.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> context.</param>
        /// <remarks>Should not be called by the user.</remarks>
        public override void Init(TagHelperContext context)
        {
            // Registers this helper in the shared context before the base Init runs, so nested
            // child helpers can find it by type during their own Init.
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <summary>
        /// Overridden ProcessAsync method which invokes its child helpers.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> context.</param>
        /// <param name="output">The <see cref="TagHelperOutput"/> output.</param>
        /// <remarks>Should not be called by the user.</remarks>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is rendered first so any nested helpers run and attach themselves
            // before this helper's own processing finishes.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds itself to its direct parent.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> context.</param>
        /// <remarks>Should not be called by the user.</remarks>
        protected override void AddSelfToParent(TagHelperContext context)
		{
            // The parent is looked up by its exact type key, so this icon attaches only to an
            // action button helper that registered itself under that type.
            var parentType = typeof(ActionSheetActionButtonTagHelper);

            // Outside an action-button parent the key is absent and the icon settings are silently
            // dropped; a later icon under the same parent replaces an earlier one.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ActionSheetActionButtonTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="ActionSheetActionButtonIconSettingsTagHelper"/> into dictionary..
        /// </summary>
        /// <remarks>Should not be called by the user.</remarks>
        public Dictionary<string, object> Serialize()
		{
			return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the icon name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the variant that should be used when rendering a font icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
		{
			var result = new Dictionary<string, object>();

            // A null or empty name is omitted entirely, so the client keeps its default rather
            // than receiving an empty string.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            // The variant is written only when set, so an unset variant leaves no "variant" key;
            // with neither property set the result is an empty dictionary.
            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

			return result;
        }
    }
}
