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
    /// The tag helper for <see cref="ChartSeriesTargetLineSettings"/>.
    /// </summary>
    [HtmlTargetElement("line", ParentTag = "target", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesTargetLineSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Void "line" element under "target". It has only a width and no handler form.
        /// </summary>
        public ChartSeriesTargetLineSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Line of the enclosing target. If no target is in context.Items, nothing
        /// is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type targetSettingsTagHelperType = typeof(ChartSeriesTargetSettingsTagHelper);
            if (context.Items.ContainsKey(targetSettingsTagHelperType))
            {
                (context.Items[targetSettingsTagHelperType] as ChartSeriesTargetSettingsTagHelper)!.Line = this;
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
		/// Gets or sets the Width property.
		/// </summary>
		public double? Width { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Serializes the TagHelper settings to a dictionary.
		/// </summary>
		/// <returns>A dictionary with the serialized settings.</returns>
		internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Width is written only when set. An element with no width yields an empty dictionary,
            // which the target then leaves out.
            if (Width.HasValue)
            {
                settings["width"] = Width.Value;
            }

            return settings;
        }
        #endregion
    }
}
