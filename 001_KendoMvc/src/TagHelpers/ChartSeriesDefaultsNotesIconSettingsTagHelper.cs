using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for SeriesDefaultsNotesIcon()
    /// </summary>
    [RestrictChildren("border")]
    [HtmlTargetElement("chart-series-defaults-notes-icon", ParentTag = "notes", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsNotesIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartSeriesDefaultsNotesIconSettingsTagHelper" /> class.
        /// </summary>
        public ChartSeriesDefaultsNotesIconSettingsTagHelper()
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
            // Attached as Icon only when a notes tag helper is stored in context.Items under its
            // type. A second icon element in the same notes replaces the first.
            var parentType = typeof(ChartSeriesDefaultsNotesSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsNotesSettingsTagHelper)context.Items[parentType]).Icon = this;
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
        /// Sets the background color of the note icon.
        /// </summary>
        public string Background
        {
            get;
            set;
        }

        /// <summary>
        /// The border for this instance.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsNotesIconBorderSettingsTagHelper Border
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the size of the note icon.
        /// </summary>
        public double? Size
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the type of the note icon.
        /// </summary>
        public string Type
        {
            get;
            set;
        }

        /// <summary>
        /// Sets whether the note icon is visible.
        /// </summary>
        public bool? Visible
        {
            get;
            set;
        }

        /// <summary>
        /// Keys appear only for properties that were set. An untouched icon serializes to an empty
        /// dictionary, and the notes parent then drops the "icon" key.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings()
        {
            var serializedSettings = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                serializedSettings["background"] = Background;
            }
            // The border's dictionary is nested only when it is non-empty. For example, a border
            // with only Color "red" gives "border": {"color": "red"}, and a bare border element
            // gives no "border" key.
            if (Border != null)
            {
                var serializedChildSettings = this.Border.Serialize();
                if (serializedChildSettings.Any())
                {
                    serializedSettings["border"] = serializedChildSettings;
                }
            }
            if (Size.HasValue)
            {
                serializedSettings["size"] = Size;
            }
            if (Type.HasValue())
            {
                serializedSettings["type"] = Type;
            }
            // Visible = false is kept and written as "visible": false; only null omits it.
            if (Visible.HasValue)
            {
                serializedSettings["visible"] = Visible;
            }

            return serializedSettings;
        }
    }
}
