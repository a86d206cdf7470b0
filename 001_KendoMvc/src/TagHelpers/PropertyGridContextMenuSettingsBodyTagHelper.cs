/*
 * Describes one item of the property grid context menu, read from a context-menu-item tag that may
 * contain an icon child, and appends itself to the enclosing body collection. SerializeSettings
 * emits name, text, icon and command under lowercase keys, each only when it passes HasValue, and
 * the icon comes from either the attribute string or the child icon's dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("context-menu-item", ParentTag = "body", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]

    public class PropertyGridContextMenuSettingsBodyTagHelper
        : TagHelperCollectionItemBase
    {
        public string Name { get; set; }
        public string Text { get; set; }
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }
        [HtmlAttributeNotBound]
        public PropertyGridContextMenuBodyIconSettingsTagHelper IconSettings { get; set; }
        public string Command { get; set; }

        public PropertyGridContextMenuSettingsBodyTagHelper() : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Calls Add, so each context-menu-item is appended to the body's list instead of replacing
        /// an earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(PropertyGridContextMenuSettingsBodysTagHelper);

            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as PropertyGridContextMenuSettingsBodysTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var resultDictionary = new Dictionary<string, object>();

            // For a null string the null-conditional call yields null, and null == true is false,
            // so null values are skipped without a separate check.
            if (Name?.HasValue() == true)
            {
                resultDictionary["name"] = Name;
            }
            if (Text?.HasValue() == true)
            {
                resultDictionary["text"] = Text;
            }
            // The icon attribute wins over an icon child: when both are given, only the string is
            // written, and IconSettings is serialized only when the attribute is absent or fails
            // HasValue.
            if (Icon?.HasValue() == true)
            {
                resultDictionary["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var settingsResult = IconSettings.Serialize();
                if (settingsResult.Any())
                {
                    resultDictionary["icon"] = settingsResult;
                }
            }
            if (Command?.HasValue() == true)
            {
                resultDictionary["command"] = Command;
            }

            return resultDictionary;
        }
    }
}
