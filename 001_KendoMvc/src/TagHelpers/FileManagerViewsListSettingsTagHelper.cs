/*
 * Holds the item template of the file manager's list view. The tag stores itself as List on the
 * enclosing views helper. Serialize writes one "template" entry chosen from three ways of giving
 * it, or returns an empty dictionary when none is set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The list view of the file manager: the templates of its items.
    /// </summary>
    [HtmlTargetElement("list", ParentTag = "views", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FileManagerViewsListSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FileManagerViewsSettingsTagHelper);

            // Without a views helper registered under its type, the template is dropped silently.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FileManagerViewsSettingsTagHelper).List = this;
            }
        }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // The first of the template id, the template and the template handler that is set.
            if (TemplateId.HasValue())
            {
                // The handler is a jQuery expression returning the html of the page element whose
                // id is IdPrefix followed by TemplateId. For template-id="itemTpl" it is
                // jQuery('#…itemTpl').html(), with IdPrefix's value where the dots stand.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}{1}').html()", IdPrefix, TemplateId) };
            }
            else if (Template.HasValue())
            {
                settings["template"] = Template;
            }
            else if (TemplateHandler.HasValue())
            {
                // Used only when neither an id nor inline template text is given; the name is
                // passed through CreateHandler instead of being written as a string.
                settings["template"] = CreateHandler(TemplateHandler);
            }

            return settings;
        }
    }
}
