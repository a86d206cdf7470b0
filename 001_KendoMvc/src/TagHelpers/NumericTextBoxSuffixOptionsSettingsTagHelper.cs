using Kendo.Mvc.UI;
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
#if AspNetCore
using Microsoft.AspNetCore.Mvc.Razor.Infrastructure;
#endif


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Customizes the suffix options of the numeric text box.
    /// </summary>
    [HtmlTargetElement("suffix-options", ParentTag = "kendo-numerictextbox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("suffix-options", ParentTag = "numerictextbox-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("suffix-template", "numerictextbox-suffix-options-icon")]
    [SuppressTagRendering]
    public class NumericTextBoxSuffixOptionsSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBoxSuffixOptionsSettingsTagHelper" /> class.
        /// </summary>
        public NumericTextBoxSuffixOptionsSettingsTagHelper()
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();
        #endregion

        #region Methods

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(NumericTextBoxTagHelper);

            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as NumericTextBoxTagHelper).SuffixOptions = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            SuffixPrefixTemplateSerializer.SerializeTemplateComponent(Templates, settings);

            return settings;
        }
        #endregion

        /// <summary>
        /// Sets the suffix icon, Which is applied to the icon element inside the suffix components.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Sets the suffix icon by providing Sprite Icon settings which is applied to the icon element inside the suffix components.
        /// </summary>
        [HtmlAttributeNotBound]
        public NumericTextBoxSuffixOptionsIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// An alias for the TemplateView property. Use only with TagHelpers
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Sets the content for the options display in the component. The element to which the ID refers to
        /// should be an HTML Template element.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Sets the content for the options display in the component. Set it to the result of a standart
        /// partial view. The partial view is loaded during page load.
        ///
        /// <code>
        /// @(Html.Kendo().NumericTextBox()
        ///             .Name("NumericTextBox")
        ///             .SuffixOptions(options =>
        ///             {
        ///                 options.TemplateView(Html.Partial("NumericTextBoxSuffixTemplateView"));
        ///             })
        /// )
        /// </code>
        ///
        /// </summary>
        public IHtmlContent TemplateView {
            get
            {
                return null;
            }
            set
            {
                Template = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Specifies a JavaScript function that returns the HTML for the suffix content.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Configures if the separator should be shown between the
        /// inputElement and the content of the suffixOption TagHelper.
        /// </summary>
        public bool? Separator { get; set; }
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Icon?.HasValue() == true) {
                settings["icon"] = Icon;
            } else if (IconSettings != null) {
                var icon = IconSettings.Serialize();
                if (icon.Any()) {
                    settings["icon"] = icon;
                }
            }

            if (!string.IsNullOrEmpty(TemplateId)) {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId)
                };
            } else if (!string.IsNullOrEmpty(Template)) {
                settings["template"] = Template;
            } else if (!string.IsNullOrEmpty(TemplateHandler)) {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            if (Separator.HasValue) {
                settings["separator"] = Separator;
            }

            return settings;
        }
    }
}
