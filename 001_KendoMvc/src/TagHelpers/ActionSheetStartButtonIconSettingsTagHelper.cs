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
    /// Defines the settings for the KendoActionSheet's start button icon.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "start-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ActionSheetStartButtonIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionSheetStartButtonIconSettingsTagHelper"/> class.
        /// </summary>
        public ActionSheetStartButtonIconSettingsTagHelper()
        {
        }

        /// <summary>
        /// Overridden Init method which adds itself to the parent context.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> context.</param>
        /// <remarks>Should not be called by the user.</remarks>
        public override void Init(TagHelperContext context)
        {
            // Adds this helper to the shared context before base Init, so helpers nested inside it
            // can reach it by type during their Init.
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
            // Child content is awaited first so nested helpers execute and attach themselves
            // before this helper's base processing runs.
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
            // The parent is resolved by its exact type key, so the icon only binds to a start
            // button settings helper registered under that type.
            var parentType = typeof(ActionSheetStartButtonSettingsTagHelper);

            // When no start-button parent is in the context the icon settings are ignored
            // silently; a repeated icon under one parent replaces the earlier one.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ActionSheetStartButtonSettingsTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="ActionSheetStartButtonIconSettingsTagHelper"/> into dictionary..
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

            // An empty or null name adds no "name" key, leaving the client default in place rather
            // than sending an empty value.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            // The variant is serialized only when present; with no name and no variant the result
            // is an empty dictionary.
            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

			return result;
        }
    }
}
