using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for SeriesDefaultsNotesLabelBorder()
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "chart-series-defaults-notes-label", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsNotesLabelBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartSeriesDefaultsNotesLabelBorderSettingsTagHelper" /> class.
        /// </summary>
        public ChartSeriesDefaultsNotesLabelBorderSettingsTagHelper()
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
            // Attached as Border of a label tag helper found in context.Items under its type. With
            // none there, nothing is attached. A repeated border element overwrites the earlier
            // one.
            var parentType = typeof(ChartSeriesDefaultsNotesLabelSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsNotesLabelSettingsTagHelper)context.Items[parentType]).Border = this;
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
        /// Specifies the dash type of the border.
        /// </summary>
        public DashType? DashType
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
        /// Hides the base SerializeSettings. Only set properties are emitted, so an empty result
        /// makes the label omit "border".
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings()
        {
            var serializedSettings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                serializedSettings["color"] = Color;
            }
            // The enum is written through its Serialize extension rather than as the raw enum
            // value.
            if (DashType.HasValue)
            {
                serializedSettings["dashType"] = DashType.Serialize();
            }
            // Width = 0 is emitted as "width": 0; only null is left out.
            if (Width.HasValue)
            {
                serializedSettings["width"] = Width;
            }

            return serializedSettings;
        }
    }
}
