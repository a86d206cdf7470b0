/*
 * Turns a prefix-options tag under kendo-autocomplete or autocomplete-editor into a dictionary and
 * stores itself as PrefixOptions of the enclosing AutoCompleteTagHelper. SerializeSettings takes
 * the icon from either a plain attribute or a nested icon helper, and takes the template from one
 * of three sources. Serialize then passes the result, together with the Templates collection, to
 * SuffixPrefixTemplateSerializer.
 */
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Fluent;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    [HtmlTargetElement("prefix-options", ParentTag = "kendo-autocomplete", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("prefix-options", ParentTag = "autocomplete-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("prefix-template", "autocomplete-prefix-options-icon")]
    [SuppressTagRendering]
    public class AutoCompletePrefixOptionsSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        [HtmlAttributeName("icon")]
        public String Icon { get; set; }

        [HtmlAttributeNotBound]
        public AutoCompletePrefixOptionsIconSettingsTagHelper IconSettings { get; set; }

        public String Template { get; set; }

        public String TemplateId { get; set; }

        /// <summary>
        /// The getter always returns null. The setter renders the given content through
        /// PartialViewToString into Template, so a view supplied here is serialized as an inline
        /// template.
        /// </summary>
        public IHtmlContent TemplateView
        {
            get { return null; }
            set { Template = value.PartialViewToString(); }
        }

        public String TemplateHandler { get; set; }

        /// <summary>
        /// Get-only and excluded from attribute binding. The dictionary is created per instance,
        /// and the only place it is read here is Serialize.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        public Boolean? Separator { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagType = typeof(AutoCompleteTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                ((AutoCompleteTagHelper)context.Items[parentTagType]).PrefixOptions = this;
            }
        }

        /// <summary>
        /// The settings are built first and then handed, with Templates, to
        /// SuffixPrefixTemplateSerializer, which works on that same dictionary before it is
        /// returned.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = this.SerializeSettings();

            SuffixPrefixTemplateSerializer.SerializeTemplateComponent(Templates, settings);

            return settings;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            // The icon attribute takes priority. IconSettings is read only when no icon string is
            // given, and it is written only if it yields at least one entry.
            if (Icon?.HasValue() == true)
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var nestedObject = IconSettings.Serialize();
                if (nestedObject.Any())
                {
                    settings["icon"] = nestedObject;
                }
            }

            // Template sources are checked in the order TemplateId, Template, TemplateHandler, and
            // only the first present one is written. With an IdPrefix of "#" and a TemplateId of
            // "tpl", the handler name becomes jQuery('#tpl').html().
            if (!string.IsNullOrEmpty(TemplateId))
            {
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
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }

            if (Separator.HasValue)
            {
                settings["separator"] = Separator;
            }

            return settings;
        }
    }
}
