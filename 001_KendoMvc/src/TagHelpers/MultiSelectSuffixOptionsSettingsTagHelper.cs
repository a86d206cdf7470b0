using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Kendo UI multi-select suffix options tag helper.
    /// </summary>
    [HtmlTargetElement("suffix-options", ParentTag = "kendo-multiselect", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("suffix-options", ParentTag = "multiselect-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("suffix-template", "multiselect-suffix-options-icon")]
    [SuppressTagRendering]
    public class MultiSelectSuffixOptionsSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Not bound from markup attributes; Serialize hands it to SuffixPrefixTemplateSerializer.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Attached only when a multi-select parent has registered itself under its type;
            // otherwise these suffix options are silently dropped.
            var parentKey = typeof(MultiSelectTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as MultiSelectTagHelper).SuffixOptions = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            // Applied after the attribute settings, merging the collected Templates entries into
            // the same dictionary.
            SuffixPrefixTemplateSerializer.SerializeTemplateComponent(Templates, settings);

            return settings;
        }

        /// <summary>
        /// A Kendo UI icon name. This option is not required if IconSettings option is defined.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Sets the Kendo UI tag helper for Icon. It is not rendered,
        /// and actsonly as proxy for the options of the parent component.
        /// </summary>
        [HtmlAttributeNotBound]
        public MultiSelectSuffixOptionsIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// The template of the suffix options component.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// An Id of a SCRIPT element that contains the template of the suffix options component.
        /// </summary>
        public string TemplateId { get; set; }

        public IHtmlContent TemplateView
        {
            get
            {
                // Reads always return null; setting it renders the content into Template.
                return null;
            }
            set
            {
                this.Template = value.PartialViewToString();
            }
        }

        public string TemplateHandler { get; set; }

        /// <summary>
        /// If set to true, the before- and after-text elements will be separated by border from their neighbors.
        /// </summary>
        public bool? Separator { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A non-empty Icon overrides IconSettings. Icon settings that serialize to an empty
            // dictionary leave "icon" out.
            if (Icon?.HasValue() == true)
            {
                settings["icon"] = this.Icon;
            }
            else if (IconSettings != null)
            {
                var iconJson = IconSettings.Serialize();

                if (iconJson.Any())
                {
                    settings["icon"] = iconJson;
                }
            }

            // Template
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // Precedence is TemplateId, then Template, then TemplateHandler. The element's
                // markup is fetched on the client using IdPrefix followed by TemplateId.
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                settings["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // Emitted as a handler descriptor, so the name becomes a client expression and not
                // a literal string.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            // Only an explicitly set value is serialized: false is sent, and null defers to the
            // client default.
            if (this.Separator.HasValue)
            {
                settings["separator"] = Separator;
            }

            return settings;
        }
    }
}
