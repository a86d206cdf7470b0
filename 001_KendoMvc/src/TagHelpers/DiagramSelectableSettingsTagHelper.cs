/*
 * Collects the selectable options of a kendo-diagram tag and turns them into a dictionary of
 * camel-case keys. The tag writes itself into the DiagramTagHelper stored in context.Items. Its
 * stroke and fill child tags attach themselves to this instance in the same way, so they must be
 * processed before SerializeSettings runs. SerializeSettings adds only the values that were set,
 * and it nests the children's own dictionaries, skipping any that come back empty.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// TagHelper that configures selectable settings for diagram.
    /// </summary>
    [HtmlTargetElement("selectable", ParentTag = "kendo-diagram", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("stroke", "fill")]
    [SuppressTagRendering]
    public class DiagramSelectableSettingsTagHelper : TagHelperChildBase
    {
        public DiagramSelectableSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches only when a DiagramTagHelper is stored in context.Items under its type key.
        /// Otherwise these settings stay unattached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramTagHelper).Selectable = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the enabled.
        /// </summary>
        public bool? Enabled { get; set; }
        /// <summary>
        /// Gets or sets the multiple.
        /// </summary>
        public bool? Multiple { get; set; }
        /// <summary>
        /// Gets or sets the stroke.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramSelectableStrokeSettingsTagHelper Stroke { get; set; }
        /// <summary>
        /// Gets or sets the fill value.
        /// </summary>
        [HtmlAttributeName("fill")]
        public string FillValue { get; set; }
        /// <summary>
        /// Gets or sets the fill.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramSelectableFillSettingsTagHelper Fill { get; set; }
        /// <summary>
        /// Gets or sets the offset.
        /// </summary>
        public double? Offset { get; set; }
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        public DiagramSelectableKey? Key { get; set; }

        /// <summary>
        /// Builds the dictionary key by key, and an unset property leaves its key out. For example,
        /// Multiple true and Offset 5 with nothing else set give {"multiple": true, "offset": 5}. A
        /// tag with no attributes and no children yields an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Multiple.HasValue)
            {
                result["multiple"] = Multiple;
            }

            if (Stroke != null)
            {
                var serialized = Stroke.Serialize();
                // An empty stroke dictionary is dropped, so no empty stroke object is written.
                if (serialized.Any())
                {
                    result["stroke"] = serialized;
                }
            }

            // The fill attribute takes precedence over the child tag. With fill="red" and a fill
            // child both present, result["fill"] is the string "red" and the child's settings are
            // ignored.
            if (FillValue?.HasValue() == true)
            {
                result["fill"] = FillValue;
            }
            else if (Fill != null)
            {
                var serialized = Fill.Serialize();
                if (serialized.Any())
                {
                    result["fill"] = serialized;
                }
            }

            if (Offset.HasValue)
            {
                result["offset"] = Offset;
            }

            if (Key.HasValue)
            {
                // The enum is passed through Serialize() rather than stored as the enum value.
                result["key"] = Key.Serialize();
            }

            return result;
        }
    }
}
