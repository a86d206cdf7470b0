using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
	/// <summary>
	/// The <i>&lt;suffix-options&gt;</i> tag helper which defines the textbox suffix options.
	/// </summary>
	[HtmlTargetElement("suffix-options", ParentTag = "kendo-maskedtextbox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("suffix-options", ParentTag = "maskedtextbox-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("suffix-template", "maskedtextbox-suffix-options-icon")]
	[SuppressTagRendering]
	public class MaskedTextBoxSuffixOptionsSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Not bound from markup attributes. Serialize reads it only after the base settings are
        /// built.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; set; } = new Dictionary<string, string>();

        /// <inheritdoc/>
        public MaskedTextBoxSuffixOptionsSettingsTagHelper() : base()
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
                (context.Items[parentKey] as MaskedTextBoxTagHelper).SuffixOptions = this;
            }
        }

        /// <summary>
		/// Serializes the settings of the tag helper.
		/// </summary>
		public Dictionary<string, object> Serialize()
        {
            // The base settings come first, since the template serializer works on this same
            // dictionary.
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
        public MaskedTextBoxSuffixOptionsIconSettingsTagHelper IconSettings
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
        public IHtmlContent TemplateView
        {
            get
            {
                // Always null. Only the rendered string is kept, in Template.
                return null;
            }
            set
            {
                // The view is rendered to a string at assignment. Whichever of Template or
                // TemplateView is assigned last decides the value.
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

            // A non-empty Icon string takes precedence, so IconSettings is ignored. A null Icon is
            // treated as empty.
            if (Icon?.HasValue() ?? false)
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var iconSerialized = IconSettings.Serialize();

                // When the icon settings serialize to an empty dictionary, no "icon" key is
                // written.
                if (iconSerialized.Any())
                {
                    settings["icon"] = iconSerialized;
                }
            }
            // The branches are exclusive, so TemplateId beats Template, which beats
            // TemplateHandler. With IdPrefix "#" and TemplateId "tpl", the client evaluates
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
            // A null value is omitted, but false is still sent.
            if (Separator.HasValue)
            {
                settings["separator"] = Separator;
            }

            return settings;
        }
    }
}
