#nullable enable

using Kendo.Mvc.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for <see cref="ChartSeriesTooltipSettings"/>.
    /// </summary>
    [HtmlTargetElement("tooltip", ParentTag = "series-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("chart-series-tooltip-border","chart-series-tooltip-padding", "tooltip-template")]
    [SuppressTagRendering]
    public class ChartSeriesTooltipSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// SerializeTemplates looks up this key in Templates, but the client option it writes is
        /// still named "template".
        /// </summary>
        private const string TemplateName = "tooltip-template";

        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Only the border, padding and tooltip-template children are accepted. The first two fill Border and Padding, which
        /// are not bound from attributes.
        /// </summary>
        public ChartSeriesTooltipSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Tooltip of the enclosing series-item. Without one, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type chartSeriesTagHelperType = typeof(ChartSeriesTagHelper);
            if (context.Items.ContainsKey(chartSeriesTagHelperType))
            {
                (context.Items[chartSeriesTagHelperType] as ChartSeriesTagHelper)!.Tooltip = this;
            }
        }

        /// <summary>
        /// Serializes the TagHelper settings to a dictionary.
        /// </summary>
        /// <returns>A dictionary with the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
			var settings = SerializeSettings();
			settings.Merge(SerializeTemplates());
			return settings;
        }

		#region Properties

		/// <summary>
		/// Gets or sets the Background property.
		/// </summary>
		public string? Background { get; set; }

		/// <summary>
		/// Gets or sets the Border property.
		/// </summary>
		[HtmlAttributeNotBound]
		public ChartSeriesTooltipBorderSettingsTagHelper? Border { get; set; }

		/// <summary>
		/// Gets or sets the Color property.
		/// </summary>
		public string? Color { get; set; }

		/// <summary>
		/// Gets or sets the Font property.
		/// </summary>
		public string? Font { get; set; }

		/// <summary>
		/// Gets or sets the Format property.
		/// </summary>
		public string? Format { get; set; }

		/// <summary>
		/// Gets or sets the Padding property.
		/// </summary>
		[HtmlAttributeNotBound]
		public ChartSeriesTooltipPaddingSettingsTagHelper? Padding { get; set; }

		/// <summary>
		/// Gets or sets the Template property.
		/// </summary>
		public string? Template { get; set; }

		/// <summary>
		/// Gets or sets the template id.
		/// </summary>
		public string? TemplateId { get; set; }

		/// <summary>
		/// Gets or sets the template view.
		/// </summary>
		public IHtmlContent? TemplateView
		{
			// Write-only: reading always gives null. Setting renders the content to a string and
			// stores it in Template, replacing any earlier value.
			get { return null; }
			set { Template = value.PartialViewToString(); }
		}

		public string? TemplateHandler { get; set; }

		/// <summary>
		/// Gets or sets the Visible property.
		/// </summary>
		public bool? Visible { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Serializes the TagHelper settings to a dictionary.
		/// </summary>
		/// <returns>A dictionary with the serialized settings.</returns>
		internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                settings["background"] = Background!;
            }

            if (Border != null)
            {
                var borderSettings = Border.Serialize();
                if (borderSettings.Any())
                {
                    settings["border"] = borderSettings;
                }
            }

            if (Color.HasValue())
            {
                settings["color"] = Color!;
            }

            if (Font.HasValue())
            {
                settings["font"] = Font!;
            }

            if (Format.HasValue())
            {
                settings["format"] = Format!;
            }

            if (Padding != null)
            {
                var paddingSettings = Padding.Serialize();
                if (paddingSettings.Any())
                {
                    settings["padding"] = paddingSettings;
                }
            }

            // Only one template source is written, in this order: TemplateId, then Template, then
            // TemplateHandler. TemplateId "tip" yields the handler text
            // jQuery('<IdPrefix>tip').html(), wrapped as a handler rather than a string.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    // In jQuery there's no way to set html content from script tag so we need to use html() to get the content of the script tag - https://api.jquery.com/html/
                    HandlerName = $"jQuery('{IdPrefix}{TemplateId}').html()"
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                // A plain Template goes out as a string, while TemplateHandler below goes out as a
                // handler name.
                settings["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = this.TemplateHandler };
            }

            if (Visible.HasValue)
            {
                settings["visible"] = Visible.Value;
            }

            return settings;
        }

		/// <summary>
		/// Separate from SerializeSettings. It emits "template" as a handler only when Templates
		/// holds the "tooltip-template" key, and returns an empty dictionary otherwise.
		/// </summary>
		public Dictionary<string, object> SerializeTemplates()
		{
			var serializedTemplates = new Dictionary<string, object>();

			if (Templates.TryGetValue(TemplateName, out var templateString))
			{
				serializedTemplates["template"] = new ClientHandlerDescriptor { HandlerName = templateString };
			}

			return serializedTemplates;
		}
        #endregion
    }
}
