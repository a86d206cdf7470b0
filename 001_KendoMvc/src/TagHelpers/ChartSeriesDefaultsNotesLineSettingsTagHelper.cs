using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for SeriesDefaultsNotesLine()
    /// </summary>
    [HtmlTargetElement("chart-series-defaults-notes-line", ParentTag = "notes", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsNotesLineSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartSeriesDefaultsNotesLineSettingsTagHelper" /> class.
        /// </summary>
        public ChartSeriesDefaultsNotesLineSettingsTagHelper()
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
            // Attached as Line of a notes tag helper found in context.Items under its type;
            // otherwise this element's settings are never attached. A repeated line element
            // replaces the earlier one.
            var parentType = typeof(ChartSeriesDefaultsNotesSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsNotesSettingsTagHelper)context.Items[parentType]).Line = this;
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
        /// Specifies the dash type of the note label line.
        /// </summary>
        public DashType? DashType
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the width of the note label line.
        /// </summary>
        public double? Width
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the color of the note label line.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the length of the note label line.
        /// </summary>
        public double? Length
        {
            get;
            set;
        }

        /// <summary>
        /// Hides the base SerializeSettings. Only set properties are written, so a line element
        /// with no attributes yields an empty dictionary and the notes parent omits "line".
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings()
        {
            var serializedSettings = new Dictionary<string, object>();

            if (DashType.HasValue)
            {
                // Written through the enum's Serialize extension, not as the raw enum value.
                serializedSettings["dashType"] = DashType.Serialize();
            }
            if (Width.HasValue)
            {
                serializedSettings["width"] = Width;
            }
            if (Color.HasValue())
            {
                serializedSettings["color"] = Color;
            }
            // Length = 0 is emitted as "length": 0; only null omits it.
            if (Length.HasValue)
            {
                serializedSettings["length"] = Length;
            }

            return serializedSettings;
        }
    }
}
