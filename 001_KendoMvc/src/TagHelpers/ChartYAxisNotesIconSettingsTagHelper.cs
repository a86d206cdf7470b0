/*
 * Collects the icon options of a Y axis note from a chart-y-axis-notes-icon element. When
 * processed, the helper attaches itself to the ChartYAxisNotesSettingsTagHelper found in
 * context.Items as that helper's Icon. A nested border element fills the Border property, and
 * SerializeSettings folds that child's dictionary into this one under "border". The notes helper
 * then nests the whole result under its own "icon" key.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches only inside notes, may be written self-closing or with a body, and allows border as
    /// its only child element.
    /// </summary>
    [HtmlTargetElement("chart-y-axis-notes-icon", ParentTag = "notes", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border")]
    [SuppressTagRendering]
    public class ChartYAxisNotesIconSettingsTagHelper : TagHelperChildBase
    {
        public ChartYAxisNotesIconSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ChartYAxisNotesSettingsTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisNotesSettingsTagHelper)] as ChartYAxisNotesSettingsTagHelper;
                parentContext.Icon = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Background { get; set; }

        /// <summary>
        /// Not bound from attributes. It gets its value only when a border child assigns itself
        /// here.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisNotesIconBorderSettingsTagHelper Border { get; set; }

        public double? Size { get; set; }

        public string Type { get; set; }

        public bool? Visible { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }
            // A border child with no attributes serializes to an empty dictionary, so "border" is
            // omitted instead of being written as an empty object.
            if (Border != null)
            {
                var borderSerialized = Border.Serialize();
                if (borderSerialized.Any())
                {
                    result["border"] = borderSerialized;
                }
            }
            if (Size.HasValue)
            {
                result["size"] = Size;
            }
            if (Type?.HasValue() == true)
            {
                result["type"] = Type;
            }
            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            return result;
        }
    }
}
