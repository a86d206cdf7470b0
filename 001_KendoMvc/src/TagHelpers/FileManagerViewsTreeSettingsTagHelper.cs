/*
 * Configures the template of a file manager tree view and serializes it as a dictionary with at
 * most one template entry. The template can come from a nested item-template tag, read from
 * Templates under that key, or from the TemplateId, Template, TemplateView or TemplateHandler
 * attributes. The tag attaches itself to the enclosing views helper, which calls Serialize.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("tree", ParentTag = "views", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("item-template")]
    [SuppressTagRendering]
    public class FileManagerViewsTreeSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        private const string ItemTemplateName = "item-template";
        
        public FileManagerViewsTreeSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(FileManagerViewsSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as FileManagerViewsSettingsTagHelper).Tree = this;
            }
        }

        /// <summary>
        /// Serialize the object.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            // This runs after SerializeSettings, so a nested item-template overwrites any template
            // chosen from the attributes.
            if (Templates.ContainsKey(ItemTemplateName))
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = Templates[ItemTemplateName] };
            }

            return settings;
        }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        /// <summary>
        /// The getter always returns null; the setter renders the given content to a string and
        /// stores it in Template.
        /// </summary>
        public IHtmlContent TemplateView
        {
            get => null;
            set => Template = value.PartialViewToString();
        }

        public string TemplateHandler { get; set; }

        /// <inheritdoc />
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Attributes are tried in the order TemplateId, Template, TemplateHandler, and only
            // the first non-empty one is used; with TemplateId "t1" the handler text becomes
            // jQuery('{IdPrefix}t1').html(), with the IdPrefix value in front of the id.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = $"jQuery('{IdPrefix}{TemplateId}').html()"
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                // A plain string is stored here, while the other two cases are wrapped in a
                // ClientHandlerDescriptor.
                settings["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }

            return settings;
        }
    }
}
