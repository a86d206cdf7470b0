/*
 * Holds a property grid's context menu settings from a context-menu tag, whose body child supplies
 * the menu items, and registers itself as the property grid helper's ContextMenu.
 * SerializeSettings maps each body item through its own Serialize and stores the sequence under
 * "body". The key is left out when there is no body or the body holds no items.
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
    [HtmlTargetElement("context-menu", ParentTag = "kendo-propertygrid", TagStructure=TagStructure.NormalOrSelfClosing)]
	[RestrictChildren("body")]
    [SuppressTagRendering]
    public class PropertyGridContextMenuSettingsTagHelper
        : TagHelperChildBase
    {
        public bool? Enabled { get; set; }
        [HtmlAttributeNotBound]
        public PropertyGridContextMenuSettingsBodysTagHelper Body { get; set; }

        public PropertyGridContextMenuSettingsTagHelper()
            : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(PropertyGridTagHelper);

            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as PropertyGridTagHelper).ContextMenu = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var resultDictionary = new Dictionary<string, object>();

            if (this.Body != null)
            {
                // Select is lazy: Any only checks for a first item, and the stored value is the
                // unevaluated query, so the item dictionaries are built anew each time the value
                // is enumerated afterwards.
                var body = this.Body.Select(i => i.Serialize());
                if (body.Any())
				{
                    resultDictionary["body"] = body;
				}
            }

            return resultDictionary;
        }
    }
}
