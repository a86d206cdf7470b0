/*
 * Turns a measure tag inside a cube's measures tag into the client settings of one cube measure.
 * The tag adds itself to the enclosing cube measures tag, which it finds in the context items.
 * Serialize then builds a dictionary from the four attributes that have text.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// A measure of a pivot cube, under its Name: the field it aggregates, the aggregate
    /// ("sum", "average" ... or a client function name), its format and caption.
    /// </summary>
    [HtmlTargetElement("measure", ParentTag = "measures", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class PivotDataSourceCubeMeasureTagHelper : TagHelperCollectionItemBase
    {
        public string Name { get; set; }

        public string Field { get; set; }

        public string Aggregate { get; set; }

        public string Format { get; set; }

        public string Caption { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // With no cube measures tag in the context items, the measure is not attached anywhere
            // and is dropped.
            if (context.Items.TryGetValue(typeof(PivotDataSourceCubeMeasuresTagHelper), out var parent))
            {
                ((PivotDataSourceCubeMeasuresTagHelper)parent).Add(this);
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            // Attributes that are missing or empty leave their keys out, so a measure with only
            // Field and Aggregate set gives just those two keys.
            var settings = new Dictionary<string, object>();

            if (!string.IsNullOrEmpty(Field))
            {
                settings["field"] = Field;
            }

            if (!string.IsNullOrEmpty(Aggregate))
            {
                settings["aggregate"] = Aggregate;
            }

            if (!string.IsNullOrEmpty(Format))
            {
                settings["format"] = Format;
            }

            if (!string.IsNullOrEmpty(Caption))
            {
                settings["caption"] = Caption;
            }

            return settings;
        }
    }
}
