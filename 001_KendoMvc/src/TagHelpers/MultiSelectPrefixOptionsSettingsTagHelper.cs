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
    /// Represents the Kendo UI multi-select prefix options tag helper.
    /// </summary>
    [HtmlTargetElement("prefix-options", ParentTag = "kendo-multiselect", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("prefix-options", ParentTag = "multiselect-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("prefix-template", "multiselect-prefix-options-icon")]
    [SuppressTagRendering]
    public class MultiSelectPrefixOptionsSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Not bound from markup attributes; Serialize passes it to SuffixPrefixTemplateSerializer.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The multi-select parent is looked up under its own type. Without that entry these
            // options are attached nowhere and are dropped without an error.
            var parentKey = typeof(MultiSelectTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as MultiSelectTagHelper).PrefixOptions = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            // Runs after the attribute-based settings, so the collected Templates entries are
            // applied to the same dictionary that is returned.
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
        public MultiSelectPrefixOptionsIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// The template of the prefix options component.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// An Id of a SCRIPT element that contains the template of the prefix options component.
        /// </summary>
        public string TemplateId { get; set; }

        public IHtmlContent TemplateView
        {
            get
            {
                // Reads always return null; setting it only renders the content into Template.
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

            // A non-empty Icon takes precedence, and IconSettings is ignored. Icon settings that
            // serialize to an empty dictionary emit no "icon" key.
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
                // TemplateId wins over Template and TemplateHandler, in that order. The markup is
                // read on the client when the script runs: "tpl" becomes jQuery('IdPrefix' +
                // 'tpl').html().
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
                // Passed as a handler descriptor rather than a string, so the name is written as a
                // client expression and not as text.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            // Only an explicit value is written, so false is sent to the client while null leaves
            // the client default.
            if (this.Separator.HasValue)
            {
                settings["separator"] = Separator;
            }

            return settings;
        }
    }
}
