using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
	/// <summary>
	/// The <i>&lt;gap&gt;</i> tag helper which defines the TileLayout gap.
	/// </summary>
	[HtmlTargetElement("gap", ParentTag = "kendo-tilelayout", TagStructure = TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class TileLayoutGapSettingsTagHelper : TagHelperChildBase
    {
        /// <inheritdoc/>
        public TileLayoutGapSettingsTagHelper() : base()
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
            // Without the tile layout entry in context.Items, the gap settings are dropped.
            var parentKey = typeof(TileLayoutTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as TileLayoutTagHelper).Gap = this;
            }
        }

        /// <summary>
		/// Serializes the settings of the tag helper.
		/// </summary>
		public Dictionary<string, object> Serialize()
        {
            // This tag has no templates, so its serialized form is just the settings.
            return SerializeSettings();
        }

        /// <summary>
        /// Defines the horizontal space between the tiles in pixels.
        /// </summary>
        public double? Columns
        {
            get; set;
        }

        /// <summary>
        /// Defines the vertical space between the tiles in pixels.
        /// </summary>
        public double? Rows
        {
            get; set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Each axis is written only when set. A value of 0 is still sent, while null leaves
            // the key out. With neither set, the result is an empty dictionary.
            if (Columns.HasValue)
            {
                settings["columns"] = Columns;
            }
            if (Rows.HasValue)
            {
                settings["rows"] = Rows;
            }

            return settings;
        }
    }
}
