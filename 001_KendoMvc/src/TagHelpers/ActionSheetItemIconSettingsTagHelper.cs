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
    /// Defines the settings for the KendoActionSheet's item icon.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ActionSheetItemIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionSheetItemIconSettingsTagHelper"/> class.
        /// </summary>
        public ActionSheetItemIconSettingsTagHelper()
        {
        }

        /// <summary>
        /// Overridden Init method which adds itself to the parent context.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> context.</param>
        /// <remarks>Should not be called by the user.</remarks>
        public override void Init(TagHelperContext context)
        {
            // Registers this helper in the shared context ahead of the base Init, letting nested
            // helpers locate it by type while they initialize.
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
            // Awaiting child content first makes nested helpers run and attach to this one before
            // the base processing completes.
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
            // The parent is found by its type key, so this icon only binds to an item helper that
            // has placed itself in the context under that type.
            var parentType = typeof(ActionSheetItemTagHelper);

            // With no item parent registered the icon settings are discarded without error; a
            // second icon under the same item overwrites the first.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ActionSheetItemTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="ActionSheetItemIconSettingsTagHelper"/> into dictionary..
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

            // Null or empty names are left out so the client falls back to its own default instead
            // of getting an empty name.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            // The "variant" key appears only when a variant is set; if neither property is set the
            // returned dictionary is empty.
            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

			return result;
        }
    }
}
