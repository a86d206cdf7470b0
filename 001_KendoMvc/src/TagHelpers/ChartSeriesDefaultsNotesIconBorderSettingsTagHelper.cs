using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for SeriesDefaultsNotesIconBorder()
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "chart-series-defaults-notes-icon", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsNotesIconBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartSeriesDefaultsNotesIconBorderSettingsTagHelper" /> class.
        /// </summary>
        public ChartSeriesDefaultsNotesIconBorderSettingsTagHelper()
            : base()
        {
        }

        /// <summary>
        /// Executed asynchronously when the Html helper is being constructed.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds this instance to its parent.
        /// </summary>
        /// <param name="context">Context for the <see cref="ITagHelper"/>.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The border is attached only when an icon tag helper is stored in context.Items under
            // its own type. Otherwise this element's settings reach no output. A second border
            // element replaces the first.
            var parentType = typeof(ChartSeriesDefaultsNotesIconSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsNotesIconSettingsTagHelper)context.Items[parentType]).Border = this;
            }
        }

        /// <summary>
        /// Serializes this instance in a Dictionary so Json() method will treat it as an anonymouse object during the JSON serialization process.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the color of the border.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the border width (in pixels).
        /// </summary>
        public double? Width
        {
            get;
            set;
        }

        /// <summary>
        /// Hides the base SerializeSettings, so Serialize in this class calls this version. Only
        /// properties that were set become keys. With nothing set, the result is empty and the icon
        /// leaves out "border" altogether.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings()
        {
            var serializedSettings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                serializedSettings["color"] = Color;
            }
            // Zero is still a value: Width = 0 gives "width": 0, while null gives no key.
            if (Width.HasValue)
            {
                serializedSettings["width"] = Width;
            }

            return serializedSettings;
        }
    }
}
