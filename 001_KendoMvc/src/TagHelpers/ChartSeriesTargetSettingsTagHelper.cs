#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for <see cref="ChartSeriesTargetSettings"/>.
    /// </summary>
    [HtmlTargetElement("target", ParentTag = "series-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border", "line")]
    [SuppressTagRendering]
    public class ChartSeriesTargetSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Accepts only border and line children, which assign themselves to Border and Line. Those
        /// two are not bound from attributes.
        /// </summary>
        public ChartSeriesTargetSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Target of the enclosing series-item. Without one, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type chartSeriesTagHelperType = typeof(ChartSeriesTagHelper);
            if (context.Items.ContainsKey(chartSeriesTagHelperType))
            {
                (context.Items[chartSeriesTagHelperType] as ChartSeriesTagHelper)!.Target = this;
            }
        }

        /// <summary>
        /// Serializes the TagHelper settings to a dictionary.
        /// </summary>
        /// <returns>A dictionary with the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
			return SerializeSettings();
        }

		#region Properties

		/// <summary>
		/// Gets or sets the Border property.
		/// </summary>
		[HtmlAttributeNotBound]
		public ChartSeriesTargetBorderSettingsTagHelper? Border { get; set; }

		/// <summary>
		/// Gets or sets the Color property.
		/// </summary>
		public string? Color { get; set; }

		/// <summary>
		/// Gets or sets the ColorHandler property.
		/// </summary>
		public string? ColorHandler { get; set; }

		/// <summary>
		/// Gets or sets the Line property.
		/// </summary>
		[HtmlAttributeNotBound]
		public ChartSeriesTargetLineSettingsTagHelper? Line { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Serializes the TagHelper settings to a dictionary.
		/// </summary>
		/// <returns>A dictionary with the serialized settings.</returns>
		internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A nested setting that serializes to nothing adds no key. An empty border or line
            // child leaves the output as if it were absent.
            if (Border != null)
            {
                var borderSettings = Border.Serialize();
                if (borderSettings.Any())
                {
                    settings["border"] = borderSettings;
                }
            }

            // ColorHandler takes precedence, and Color is written only when ColorHandler is unset.
            if (ColorHandler.HasValue())
            {
                settings["color"] = CreateHandler(ColorHandler!);
            }
            else if (Color.HasValue())
            {
                settings["color"] = Color!;
            }

            if (Line != null)
            {
                var lineSettings = Line.Serialize();
                if (lineSettings.Any())
                {
                    settings["line"] = lineSettings;
                }
            }

            return settings;
        }
        #endregion
    }
}
