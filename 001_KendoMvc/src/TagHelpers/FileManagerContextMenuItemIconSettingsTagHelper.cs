/*
 * Holds the icon settings for one FileManager context menu item, written as a self-closing <icon>
 * tag inside <item> whose own markup is suppressed. Init registers the helper in the shared
 * context, and ProcessAsync evaluates any nested content before base processing. AddSelfToParent
 * stores the instance on the enclosing context menu item helper as its IconSettings, where Name
 * and Variant can be read back as a dictionary via Serialize.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FileManagerContextMenuItemIconSettingsTagHelper: TagHelperChildBase
    {
        public FileManagerContextMenuItemIconSettingsTagHelper() : base() { }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // This ensures nested tag helpers are evaluated.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The lookup uses the item helper's type as the context.Items key; when no such entry
            // exists, the icon settings are not attached to any item.
            if (context.Items.ContainsKey(typeof(FileManagerContextMenuSettingsItemTagHelper)))
            {
                (context.Items[typeof(FileManagerContextMenuSettingsItemTagHelper)] as FileManagerContextMenuSettingsItemTagHelper).IconSettings = this;
            }
        }

        /// <inheritdoc />
        public Dictionary<string, object> Serialize() {
            return SerializeSettings();
        }

        #region Properties

        public string? Name { get; set; }

        public Kendo.Mvc.IconVariant? Variant { get; set; }

        #endregion

        #region Methods

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            // Entries appear only for values that are set: Name "delete" with no Variant gives
            // {"name": "delete"}, and no values give an empty dictionary.
            if (Name?.HasValue() == true) {
                result["name"] = Name;
            }

            if (Variant.HasValue) {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
        #endregion
    }
}
