using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for `ChartXAxisNotesSettings`.
    /// </summary>
    [HtmlTargetElement("notes", ParentTag = "x-axis-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("chart-x-axis-notes-icon", "chart-x-axis-notes-label", "chart-x-axis-notes-line")]
    [SuppressTagRendering]
    public class ChartXAxisNotesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// A visual hook for customizing the chart note appearance.
        /// Accepts a function which should return an object with the following fields:
        /// description (String),
        /// element (SVGElement),
        /// options (Object).
        /// The options object has the same fields as the one you use to create a note.
        /// </summary>
        public string? Visual { get; set; }

        /// <summary>
        /// Creates a new instance of <see cref="ChartXAxisNotesSettingsTagHelper"/>.
        /// </summary>
        public ChartXAxisNotesSettingsTagHelper()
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
        /// Notes attach to the x-axis tag helper only when it is in context.Items. A second notes
        /// tag replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ChartXAxisTagHelper)))
            {
                ((ChartXAxisTagHelper)context.Items[typeof(ChartXAxisTagHelper)]).Notes = this;
            }
        }

        /// <summary>
        /// Serializes the properties of this instance to an object.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Visual is added after SerializeSettings, so callers using SerializeSettings directly
            // never get the "visual" key.
            var result = SerializeSettings();

            if (Visual.HasValue())
            {
                // Visual holds a client function, so it passes through CreateHandler instead of
                // being stored as plain text.
                result["visual"] = CreateHandler(Visual);
            }

            return result;
        }

        /// <summary>
        /// Position of the notes.
        /// </summary>
        public ChartNotePosition? Position { get; set; }

        /// <summary>
        /// Sets the notes' icon configuration.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartXAxisNotesIconSettingsTagHelper? Icon { get; set; }

        /// <summary>
        /// The label template of the axis notes.
        /// Inside the label template, these fields are accessible:
        /// text - The label text.
        /// dataItem - The expression dataItem object of the chart series underlying the data item.
        /// category - The expression category value.
        /// series - The chart series object.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartXAxisNotesLabelSettingsTagHelper? Label { get; set; }

        /// <summary>
        /// Sets the notes' line configuration.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartXAxisNotesLineSettingsTagHelper? Line { get; set; }

        /// <summary>
        /// Serializes the 'ChartXAxisNotesSettings' properties of this instance to a dictionary.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }

            // Child helpers exist only if their tags registered themselves. Each one that
            // serializes to an empty dictionary is omitted, not sent as {}.
            if (Icon != null)
            {
                var serializedChildSettings = Icon.Serialize();
                if (serializedChildSettings.Any())
                {
                    result["icon"] = serializedChildSettings;
                }
            }

            if (Label != null)
            {
                var serializedChildSettings = Label.Serialize();
                if (serializedChildSettings.Any())
                {
                    result["label"] = serializedChildSettings;
                }
            }

            if (Line != null)
            {
                var serializedChildSettings = Line.Serialize();
                if (serializedChildSettings.Any())
                {
                    result["line"] = serializedChildSettings;
                }
            }

            return result;
        }
    }
}
