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
    /// Configuration of the icon in the column settings button for edit or delete.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TaskBoardColumnSettingsButtonIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBoardColumnSettingsButtonIconSettingsTagHelper"/> class.
        /// </summary>
        public TaskBoardColumnSettingsButtonIconSettingsTagHelper()
        {
        }

        /// <summary>
        /// Registers this helper in the shared context first, then lets the base run its
        /// initialization, which links the helper to the enclosing column settings button.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before base processing so nested helpers finish
            // registering; nothing from the tag itself is rendered.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var buttonType = typeof(TaskBoardColumnSettingsSettingsButtonTagHelper);
            // Sets the icon only when a column settings button helper is present in the context;
            // an icon under some other button leaves no trace here.
            if (context.Items.ContainsKey(buttonType))
            {
                (context.Items[buttonType] as TaskBoardColumnSettingsSettingsButtonTagHelper).IconSettings = this;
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

            // Empty or null names are skipped, so the client keeps its own default icon instead of
            // receiving a blank name.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // A null variant is left out entirely rather than serialized, and with no attributes
            // set the result is an empty dictionary.
            if (Variant != null)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
