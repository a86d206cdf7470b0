using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for `ChartXAxisNotesLineSettings`.
    /// </summary>
    [HtmlTargetElement("chart-x-axis-notes-line", ParentTag = "notes", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartXAxisNotesLineSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of <see cref="ChartXAxisNotesLineSettingsTagHelper"/>.
        /// </summary>
        public ChartXAxisNotesLineSettingsTagHelper()
        {
        }

        /// <summary>
        /// Processes the tag helper.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The line attaches only under a notes tag helper. Assignment means the last line tag
        /// wins.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ChartXAxisNotesSettingsTagHelper)))
            {
                ((ChartXAxisNotesSettingsTagHelper)context.Items[typeof(ChartXAxisNotesSettingsTagHelper)]).Line = this;
            }
        }

        /// <summary>
        /// Serializes the properties of this instance to an object.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The stroke type of the notes' line.
        /// </summary>
        public DashType? DashType { get; set; }

        /// <summary>
        /// The width of the notes' line.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;chart-x-axis-notes-line width="2" /&gt;
        /// </code>
        /// </example>
        public double? Width { get; set; }

        /// <summary>
        /// The color of the notes' line in CSS format, for example "red" or "#FF0000".
        /// </summary>
        public string? Color { get; set; }

        /// <summary>
        /// The length of the notes' line.
        /// </summary>
        public double? Length { get; set; }

        /// <summary>
        /// Serializes the 'ChartXAxisNotesLineSettings' properties of this instance to a dictionary.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            // Unset properties add no key, so an empty line tag yields an empty dictionary, which
            // the parent notes helper then omits.
            var result = new Dictionary<string, object>();

            if (DashType.HasValue)
            {
                // DashType is an enum, converted with Serialize rather than written directly.
                result["dashType"] = DashType.Serialize();
            }

            // Only null is skipped, so a width of 0 is written.
            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            // A length of 0 is written as well.
            if (Length.HasValue)
            {
                result["length"] = Length;
            }

            return result;
        }
    }
}
