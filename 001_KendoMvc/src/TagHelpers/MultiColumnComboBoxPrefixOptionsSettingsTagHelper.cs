/*
 * Gathers the prefix settings of a MultiColumnComboBox from a prefix-options tag: an icon given as
 * a plain name or as nested icon settings, one template chosen from three sources, and a separator
 * flag. The tag helper attaches itself to the enclosing combo box through the shared context
 * items. Serialize then builds the option dictionary and passes it, along with the Templates
 * collection, to the shared template serializer.
 */
using Kendo.Mvc.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Html;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the prefix options of the MultiColumnComboBox.
    /// </summary>
    [HtmlTargetElement("prefix-options", ParentTag = "kendo-multicolumncombobox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("prefix-options", ParentTag = "multicolumncombobox-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("prefix-template", "multicolumncombobox-prefix-options-icon")]
    [SuppressTagRendering]
    public class MultiColumnComboBoxPrefixOptionsSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <inheritdoc/>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Creates a new instance of the <see cref="MultiColumnComboBoxPrefixOptionsSettingsTagHelper"/> class.
        /// </summary>
        public MultiColumnComboBoxPrefixOptionsSettingsTagHelper() : base()
        {
        }

        /// <inheritdoc/>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Looks the parent up by its type in the context items. Without a MultiColumnComboBox
        /// parent the key is absent, and these options stay unattached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(MultiColumnComboBoxTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as MultiColumnComboBoxTagHelper).PrefixOptions = this;
            }
        }

        /// <summary>
        /// Returns a <see cref="Dictionary{TKey, TValue}"/> which represents the current prefix options
        /// </summary>
        /// <returns>A <see cref="Dictionary{TKey, TValue}"/> which represents the current object.</returns>
        public Dictionary<string, object> Serialize()
        {
            var prefixOptions = this.SerializeSettings();

            // Runs after SerializeSettings, so the shared serializer receives a dictionary that
            // already holds any icon, template and separator entries, together with the collected
            // Templates.
            SuffixPrefixTemplateSerializer.SerializeTemplateComponent(Templates, prefixOptions);

            return prefixOptions;
        }

        //Properties
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Configures the built-in Kendo UI Font icons settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public MultiColumnComboBoxPrefixOptionsIconSettingsTagHelper IconSettings { get; set; }

        public string Template { get; set; }
        public string TemplateId { get; set; }

        /// <summary>
        /// Reading always yields null. Assigning a partial view renders it to a string through
        /// PartialViewToString and stores it in Template, so it is handled by the Template branch
        /// of SerializeSettings.
        /// </summary>
        public IHtmlContent TemplateView
        {
            get {
                return default;
            }
            set {
                Template = value.PartialViewToString();
            }
        }

        public string TemplateHandler { get; set; }
        public Nullable<bool> Separator { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var options = new Dictionary<string, object>();

            // An Icon string for which HasValue is true wins. IconSettings is serialized only when
            // Icon is not used, and its result is added only if it holds at least one entry.
            if (Icon?.HasValue() == true)
            {
                options["icon"] = Icon;
            } else if (!(IconSettings is null)) 
            {
                var iconProperties = IconSettings.Serialize();
                if (iconProperties.Any())
                {
                    options["icon"] = iconProperties;
                }
            }

            // Template sources are checked in the order TemplateId, Template, TemplateHandler, and
            // only the first non-empty one is used. For TemplateId "tpl" the client gets a handler
            // named jQuery('{IdPrefix}tpl').html(), which reads the markup of the element that
            // selector finds.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                options["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId) };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                options["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                options["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            // Tests HasValue rather than the flag itself, so an explicit false is still sent while
            // an unset flag is left out.
            if (Separator.HasValue) 
            {
                options["separator"] = Separator;
            }

            return options;
        }
    }
}
