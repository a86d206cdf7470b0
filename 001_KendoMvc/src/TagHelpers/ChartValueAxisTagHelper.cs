/*
 * Describes one value axis and appends itself to the enclosing value-axis collection, so axes keep
 * the order of their tags. Serialize writes the scalar options that are set. It also writes a
 * nested title object when the title child serializes to at least one entry. The chart turns the
 * whole collection into its valueAxis list.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// One value axis of a chart, inside value-axis. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("value-axis-item", ParentTag = "value-axis", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartValueAxisTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Looks the collection up by its type in the context items; when no value-axis entry
        /// exists, the axis is dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartValueAxisTagHelperCollection);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartValueAxisTagHelperCollection).Add(this);
            }
        }

        /// <summary>
        /// Name and Pane are plain strings written as given; nothing here checks that the named
        /// pane exists.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Min, Max and MajorUnit are written whenever set, zero included, and no relation between
        /// them is checked.
        /// </summary>
        public double? Min { get; set; }

        public double? Max { get; set; }

        public double? MajorUnit { get; set; }

        public string Pane { get; set; }

        public bool? Reverse { get; set; }

        public bool? Visible { get; set; }

        /// <summary>
        /// Set by the title child tag rather than by an attribute.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartValueAxisTitleSettingsTagHelper Title { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Min.HasValue)
            {
                result["min"] = Min;
            }

            if (Max.HasValue)
            {
                result["max"] = Max;
            }

            if (MajorUnit.HasValue)
            {
                result["majorUnit"] = MajorUnit;
            }

            if (Pane.HasValue())
            {
                result["pane"] = Pane;
            }

            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // An empty title object is skipped, so a title tag without options leaves no title
            // key.
            if (Title != null)
            {
                var titleSettings = Title.Serialize();

                if (titleSettings.Any())
                {
                    result["title"] = titleSettings;
                }
            }

            return result;
        }
    }
}
