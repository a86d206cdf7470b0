/*
 * Holds one template of a Notification, with its Type and Template markup, and hands itself to the
 * enclosing templates tag so that tag can serialize it with the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One template of a Notification tag: the markup shown for notifications of its type.
    /// </summary>
    [HtmlTargetElement("notification-template", ParentTag = "templates", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class NotificationTemplateTagHelper : TagHelperCollectionItemBase
    {
        public string Type { get; set; }

        public string Template { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Outside a templates tag nothing is registered, and the template is dropped without
            // error.
            if (context.Items.ContainsKey(typeof(NotificationTemplatesTagHelper)))
            {
                (context.Items[typeof(NotificationTemplatesTagHelper)] as NotificationTemplatesTagHelper).Add(this);
                return;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            // Only the values that were given become keys. A template with only Type set
            // serializes to a single "type" key, and one with neither set gives an empty
            // dictionary.
            var settings = new Dictionary<string, object>();

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            return settings;
        }
    }
}
