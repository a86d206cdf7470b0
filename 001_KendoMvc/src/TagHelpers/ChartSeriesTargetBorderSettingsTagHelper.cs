#nullable enable

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for <see cref="ChartSeriesTargetBorderSettings"/>.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "target", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesTargetBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Shares the "border" tag name with the subtitle border, and ParentTag "target" selects
        /// this one. It is written without an end tag, so it takes no children.
        /// </summary>
        public ChartSeriesTargetBorderSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Border of the enclosing target. If no target is in context.Items, nothing
        /// is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type targetSettingsTagHelperType = typeof(ChartSeriesTargetSettingsTagHelper);
            if (context.Items.ContainsKey(targetSettingsTagHelperType))
            {
                (context.Items[targetSettingsTagHelperType] as ChartSeriesTargetSettingsTagHelper)!.Border = this;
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
		/// Gets or sets the Color property.
		/// </summary>
		public string? Color { get; set; }

		/// <summary>
		/// Gets or sets the ColorHandler property.
		/// </summary>
		public string? ColorHandler { get; set; }

		/// <summary>
		/// Gets or sets the DashType property.
		/// </summary>
		public DashType? DashType { get; set; }

		/// <summary>
		/// Gets or sets the DashTypeHandler property.
		/// </summary>
		public string? DashTypeHandler { get; set; }

		/// <summary>
		/// Gets or sets the Width property.
		/// </summary>
		public double? Width { get; set; }

		/// <summary>
		/// Gets or sets the WidthHandler property.
		/// </summary>
		public string? WidthHandler { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Serializes the TagHelper settings to a dictionary.
		/// </summary>
		/// <returns>A dictionary with the serialized settings.</returns>
		internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // For each option a handler name wins over the literal value. With both ColorHandler
            // and Color set, only the handler is written. Unset options add no key, so with
            // nothing set the dictionary is empty and the target leaves "border" out.
            if (ColorHandler.HasValue())
            {
                settings["color"] = CreateHandler(ColorHandler!);
            }
            else if (Color.HasValue())
            {
                settings["color"] = Color!;
            }

            if (DashTypeHandler.HasValue())
            {
                settings["dashType"] = CreateHandler(DashTypeHandler!);
            }
            else if (DashType.HasValue)
            {
                // DashType is written through Serialize(), not as the raw enum.
                settings["dashType"] = DashType.Serialize();
            }

            if (WidthHandler.HasValue())
            {
                settings["width"] = CreateHandler(WidthHandler!);
            }
            else if (Width.HasValue)
            {
                settings["width"] = Width.Value;
            }

            return settings;
        }
        #endregion
    }
}
