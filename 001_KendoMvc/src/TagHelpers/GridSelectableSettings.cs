/*
 * Configures row or cell selection for an enclosing kendo-grid tag. During processing the base
 * class calls AddSelfToParent, which stores this instance on the grid found in the shared context
 * items, and SerializeSettings later turns the properties into a dictionary of option names and
 * values.
 */
#nullable disable
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// GridSelectableSettings
    /// </summary>
    [HtmlTargetElement("selectable", ParentTag = "kendo-grid", TagStructure = TagStructure.WithoutEndTag)]
    public class GridSelectableSettings : TagHelperChildBase
    {
        /// <summary>
        /// Starts as an empty array, so the Length check in SerializeSettings has an array to test
        /// by default.
        /// </summary>
        public string[] CellAggregatesCollection { get; set; } = new string[0];
        
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {            
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Attaches only when an enclosing grid has put itself in the context items under its
            // type; otherwise nothing is recorded.
            if (context.Items.ContainsKey(typeof(GridTagHelper)))
            {
                (context.Items[typeof(GridTagHelper)] as GridTagHelper).SelectableSettings = this;
            }
        }

        public string Mode { get; set; }

        public bool IgnoreOverlapped { get; set; }

        public bool DragToSelect { get; set; }

        public bool CellAggregates { get; set; }

        public bool CheckboxSelection { get; set; }

        public System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            System.Collections.Generic.Dictionary<string, object> settings = new System.Collections.Generic.Dictionary<string, object>();

            if (Mode?.HasValue() == true)
            {
                settings["mode"] = Mode;
            }

            // These two options are always written, even when false.
            settings["ignoreOverlapped"] = IgnoreOverlapped;
            settings["dragToSelect"] = DragToSelect;

            // A true CellAggregates takes precedence over the collection: with false and ["sum"]
            // the array is written, and with false and an empty array no cellAggregates key
            // appears.
            if (CellAggregates)
            {
                settings["cellAggregates"] = CellAggregates;
            }
            else if (CellAggregatesCollection.Length > 0)
            {
                settings["cellAggregates"] = CellAggregatesCollection;
            }

            // Written only when true, so a false value leaves the key out.
            if (CheckboxSelection)
            {
                settings["checkboxSelection"] = CheckboxSelection;
            }

            return settings;
        }
    }
}
