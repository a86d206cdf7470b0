/*
 * Gathers the notes options of a chart Y axis from a notes element. It is the parent that the
 * icon, label and line helpers attach themselves to. When processed, it places itself as Notes on
 * the ChartYAxisTagHelper found in context.Items. Serialize builds the position entry and the
 * nested child dictionaries through SerializeSettings, and then adds the visual handler.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Valid only inside y-axis-item. The only child elements it allows are the icon, label and
    /// line tags.
    /// </summary>
    [HtmlTargetElement("notes", ParentTag = "y-axis-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("chart-y-axis-notes-icon", "chart-y-axis-notes-label", "chart-y-axis-notes-line")]
    [SuppressTagRendering]
    public class ChartYAxisNotesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// This value is bound from an attribute as a plain string and is turned into a handler
        /// only inside Serialize.
        /// </summary>
        public string Visual { get; set; }
        public ChartYAxisNotesSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ChartYAxisTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisTagHelper)] as ChartYAxisTagHelper;
                parentContext.Notes = this;
            }
        }
        /// <summary>
        /// The "visual" key is added here and not in SerializeSettings, so a call to
        /// SerializeSettings alone never contains it. CreateHandler builds the value that is
        /// stored.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = SerializeSettings();

            if (Visual?.HasValue() == true)
            {
                result["visual"] = CreateHandler(Visual);
            }

            return result;
        }

        public ChartNotePosition? Position { get; set; }

        /// <summary>
        /// This property and the two below are not bound from attributes. Each is filled only when
        /// the matching child element assigns itself.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisNotesIconSettingsTagHelper Icon { get; set; }

        [HtmlAttributeNotBound]
        public ChartYAxisNotesLabelSettingsTagHelper Label { get; set; }

        [HtmlAttributeNotBound]
        public ChartYAxisNotesLineSettingsTagHelper Line { get; set; }

        /// <summary>
        /// Each child appears only if it is attached and its own dictionary is not empty. This
        /// means an empty child element such as a bare line tag adds no key at all.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }
            if (Icon != null)
            {
                var iconSerialized = Icon.Serialize();
                if (iconSerialized.Any())
                {
                    result["icon"] = iconSerialized;
                }
            }
            if (Label != null)
            {
                var labelSerialized = Label.Serialize();
                if (labelSerialized.Any())
                {
                    result["label"] = labelSerialized;
                }
            }
            if (Line != null)
            {
                var lineSerialized = Line.Serialize();
                if (lineSerialized.Any())
                {
                    result["line"] = lineSerialized;
                }
            }

            return result;
        }
    }
}
