using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for SeriesDefaultsNotes()
    /// </summary>
    [RestrictChildren("chart-series-defaults-notes-icon", "chart-series-defaults-notes-label", "chart-series-defaults-notes-line")]
    [HtmlTargetElement("notes", ParentTag = "series-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsNotesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// A client-side handler that creates a custom visual for the notes.
        /// </summary>
        public string Visual
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartSeriesDefaultsNotesSettingsTagHelper" /> class.
        /// </summary>
        public ChartSeriesDefaultsNotesSettingsTagHelper()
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
            // Attached as Notes of a series-defaults tag helper stored in context.Items under its
            // type. A second notes element replaces the first.
            var parentType = typeof(ChartSeriesDefaultsSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsSettingsTagHelper)context.Items[parentType]).Notes = this;
            }
        }

        /// <summary>
        /// Serializes this instance in a Dictionary so Json() method will treat it as an anonymouse object during the JSON serialization process.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            // Visual is added after the children, so "visual" sits beside "icon", "label" and
            // "line" in the same dictionary. SerializeSettings never writes it.
            var serializedSettings = SerializeSettings();
            if (Visual.HasValue())
            {
                // Passed through CreateHandler so the client receives a handler, not a plain
                // string.
                serializedSettings["visual"] = CreateHandler(Visual);
            }
            return serializedSettings;
        }

        /// <summary>
        /// The icon for this instance.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsNotesIconSettingsTagHelper Icon
        {
            get;
            set;
        }

        /// <summary>
        /// The label for this instance.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsNotesLabelSettingsTagHelper Label
        {
            get;
            set;
        }

        /// <summary>
        /// The line for this instance.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsNotesLineSettingsTagHelper Line
        {
            get;
            set;
        }

        /// <summary>
        /// Hides the base SerializeSettings. Each child is written only when present and non-empty.
        /// With no children, or only empty ones, the result is empty.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings()
        {
            var serializedSettings = new Dictionary<string, object>();

            // Example: an icon with only Visible = false and no label or line gives {"icon":
            // {"visible": false}}.
            if (this.Icon != null)
            {
                var serializedChildSettings = this.Icon.Serialize();
                if (serializedChildSettings.Any())
                {
                    serializedSettings["icon"] = serializedChildSettings;
                }
            }
            if (this.Label != null)
            {
                var serializedChildSettings = this.Label.Serialize();
                if (serializedChildSettings.Any())
                {
                    serializedSettings["label"] = serializedChildSettings;
                }
            }
            if (this.Line != null)
            {
                var serializedChildSettings = this.Line.Serialize();
                if (serializedChildSettings.Any())
                {
                    serializedSettings["line"] = serializedChildSettings;
                }
            }

            return serializedSettings;
        }
    }
}
