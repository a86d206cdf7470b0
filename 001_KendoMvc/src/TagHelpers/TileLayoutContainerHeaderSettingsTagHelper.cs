using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
	/// <summary>
	/// The <i>&lt;container-header&gt;</i> tag helper which defines the TileLayout container header.
	/// </summary>
	[HtmlTargetElement("container-header", ParentTag = "container", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("container-header-template")]
	[SuppressTagRendering]
	public class TileLayoutContainerHeaderSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Must match the child tag allowed by RestrictChildren. A template stored under any other
        /// key is ignored here.
        /// </summary>
        private const string HeaderTemplateName = "container-header-template";

        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <inheritdoc/>
        public TileLayoutContainerHeaderSettingsTagHelper() : base()
        {
        }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Attaches only when a container tag helper has registered itself under its type in
            // context.Items.
            var parentKey = typeof(TileLayoutContainerTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as TileLayoutContainerTagHelper).Header = this;
            }
        }

        /// <summary>
        /// Serializes the settings of the tag helper.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var configuration = SerializeSettings();
    
            // This assignment runs after SerializeSettings. A child template therefore overwrites
            // any template from TemplateId, Template or TemplateHandler, and it is emitted as a
            // handler, not as a string.
            if (Templates.ContainsKey(HeaderTemplateName))
            {
                configuration["template"] = new ClientHandlerDescriptor { HandlerName = Templates[HeaderTemplateName] };
            };
    
            return configuration;
        }

        /// <summary>
        /// The template which renders the header of each item.
        /// </summary>
        public string Template
        {
            get; set;
        }

        /// <summary>
        /// The selector for the template script element.
        /// </summary>
        public string TemplateId
        {
            get; set;
        }

        /// <summary>
        /// The template in partial view format.
        /// Initialized within a Razor syntax.
        /// </summary>
        public IHtmlContent TemplateView
        {
            get
            {
                return null;
            }
            // The view is rendered to a string at once. The getter never returns it.
            set
            {
                Template = value.PartialViewToString();
            }
        }

        /// <summary>
        /// A reference to a JavaScript function for rendering the template.
        /// </summary>
        public string TemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the container header title. Works when `containerHeaderTemplate` has not been set.
        /// </summary>
        public string Text
        {
            get;
            set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Exactly one template source is used. TemplateId takes precedence over Template, and
            // Template over TemplateHandler.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId),
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                settings["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler,
                };
            }
            // Text is written even when a template is present. The settings dictionary does not
            // enforce the rule in its doc.
            if (Text?.HasValue() ?? false)
            {
                settings["text"] = Text;
            }

            return settings;
        }
    }
}
