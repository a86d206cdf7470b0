/*
 * Models one toolbar-item tag nested in toolbar-items under kendo-aiprompt. Razor binds its
 * attributes, and the item adds itself to the enclosing AIPromptToolbarItemsTagHelper, which it
 * finds by type in context.Items. Serialize later turns the properties that were set into a
 * settings dictionary. Child content is awaited before base processing, so nested tags have run by
 * the time the item is handed on.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Represents a toolbar item of the &lt;kendo-aiprompt&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("toolbar-item", ParentTag = "toolbar-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class AIPromptToolbarItemTagHelper : TagHelperCollectionItemBase
    {
        public string Icon { get; set; }

        /// <summary>
        /// Not bound from an attribute. When present and non-empty, its serialized form replaces
        /// Icon in the output.
        /// </summary>
        [HtmlAttributeNotBound]
        public AIPromptToolbarItemIconSettingsTagHelper IconSettings { get; set; }

        public string Click { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public ItemType? Type { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public Rounded? Rounded { get; set; }

        public override void Init(TagHelperContext context)
        {
            // Registering in the context first lets nested tags, which look up their parent by
            // type in context.Items, find this item.
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Renders the child content first, so nested tags finish setting up this item before
            // base processing runs.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptToolbarItemsTagHelper);

            // Without an enclosing toolbar-items tag in the context, the item is not added
            // anywhere and no error is raised.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptToolbarItemsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Only properties that were set become keys, so unset options are left out of the output
        /// entirely.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (IconSettings != null)
            {
                var iconSettings = IconSettings.Serialize();
                if (iconSettings.Any())
                {
                    // Overwrites the string written above. With Icon="x" and non-empty
                    // IconSettings, "icon" ends up as the settings dictionary; empty settings keep
                    // the string.
                    settings["icon"] = iconSettings;
                }
            }

            if (Click.HasValue())
            {
                // Stored as a ClientHandlerDescriptor naming the handler rather than as a plain
                // string.
                settings["click"] = new ClientHandlerDescriptor { HandlerName = Click };
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Value.Serialize();
            }

            if (Type.HasValue)
            {
                settings["type"] = Type.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Value.Serialize();
            }

            return settings;
        }
    }
}
