using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configuration of the icon in the card actions button for edit or delete.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TaskBoardCardMenuIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBoardCardMenuIconSettingsTagHelper"/> class.
        /// </summary>
        public TaskBoardCardMenuIconSettingsTagHelper()
        {
        }

        /// <summary>
        /// Registers this helper in the shared context before the base initialization, so the base
        /// can attach it to the enclosing item's card menu while parent state is still in context.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaits child content so any nested tag helpers run first, even though the tag
            // renders no markup of its own.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var menuType = typeof(TaskBoardCardMenuTagHelper);
            // Attaches only when an enclosing card menu helper has put itself in the context;
            // otherwise the icon settings are silently dropped.
            if (context.Items.ContainsKey(menuType))
            {
                (context.Items[menuType] as TaskBoardCardMenuTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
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
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // Omits "name" when it is null or has no value, so an empty attribute never overrides
            // the client default.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // Adds "variant" only when one was set; an unset variant leaves the key out, and a tag
            // with neither attribute yields an empty dictionary.
            if (Variant != null)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
