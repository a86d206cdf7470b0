using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
	/// <summary>
	/// The <i>&lt;prefix-options&gt;</i> tag helper which defines the textbox prefix options.
	/// </summary>
	[HtmlTargetElement("prefix-options", ParentTag = "kendo-maskedtextbox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("prefix-options", ParentTag = "maskedtextbox-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("prefix-template", "maskedtextbox-prefix-options-icon")]
	[SuppressTagRendering]
	public class MaskedTextBoxPrefixOptionsSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Not bound from markup attributes. Serialize reads it only after the base settings are
        /// built.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; set; } = new Dictionary<string, string>();

        /// <inheritdoc/>
        public MaskedTextBoxPrefixOptionsSettingsTagHelper() : base()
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
            // The textbox registers itself in context.Items under its own type. Without that entry
            // these options are attached to nothing.
            var parentKey = typeof(MaskedTextBoxTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as MaskedTextBoxTagHelper).PrefixOptions = this;
            }
        }

        /// <summary>
		/// Serializes the settings of the tag helper.
		/// </summary>
		public Dictionary<string, object> Serialize()
        {
            // The base settings must be built first, because the template serializer receives this
            // same dictionary.
            var configuration = SerializeSettings();

            SuffixPrefixTemplateSerializer.SerializeTemplateComponent(Templates, configuration);

            return configuration;
        }

        /// <summary>
        /// A Kendo UI icon to be shown in the component.<br />
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon
        {
            get;
            set;
        }

        /// <summary>
        /// The settings for the <i>IconSettings</i> of the tag helper.
        /// </summary>
        [HtmlAttributeNotBound]
        public MaskedTextBoxPrefixOptionsIconSettingsTagHelper IconSettings
        {
            get; set;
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
        public Microsoft.AspNetCore.Html.IHtmlContent TemplateView
        {
            // Always null. The partial view is kept only as the string it produced in Template.
            get
            {
                return null;
            }
            set
            {
                // The view is rendered to a string at assignment. A later assignment to Template
                // replaces it, and a later one to TemplateView replaces Template.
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
        /// Whether the icon and the text would be separated.<br />
        /// </summary>
        public bool? Separator
        {
            get;
            set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A non-empty Icon string wins, and IconSettings is ignored. A null Icon counts as no
            // value.
            if (Icon?.HasValue() ?? false)
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var iconSerialized = IconSettings.Serialize();

                // Icon settings that serialize to nothing add no "icon" key at all.
                if (iconSerialized.Any())
                {
                    settings["icon"] = iconSerialized;
                }
            }
            // Only one "template" key is written. TemplateId comes first, then Template, then
            // TemplateHandler. For example, IdPrefix "#" with TemplateId "tpl" yields the handler
            // jQuery('#tpl').html().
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
            // Sent only when set. An explicit false is written, and null is omitted.
            if (Separator.HasValue)
            {
                settings["separator"] = Separator;
            }

            return settings;
        }
    }
}
