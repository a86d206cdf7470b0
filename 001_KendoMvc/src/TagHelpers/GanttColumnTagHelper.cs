/*
 * Turns one gantt-column tag into the option dictionary of a task list column. The tag adds itself
 * to the enclosing columns tag found in context.Items, and the gantt later calls Serialize on each
 * collected column to build its columns setting.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One column of the gantt's task list; only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("gantt-column", ParentTag = "columns", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GanttColumnTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(GanttColumnsTagHelper);

            // Without a GanttColumnsTagHelper entry in context.Items the column is not added
            // anywhere and never serialized.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as GanttColumnsTagHelper).Add(this);
            }
        }

        public string Field { get; set; }

        public string Title { get; set; }

        public string Format { get; set; }

        public double? Width { get; set; }

        public bool? Editable { get; set; }

        public bool? Expandable { get; set; }

        public bool? Sortable { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            var texts = new Dictionary<string, string>
            {
                ["field"] = Field,
                ["title"] = Title,
                ["format"] = Format
            };

            // Texts for which HasValue is false are left out, so a Field of "start" with no Title
            // or Format writes only the field key.
            foreach (var text in texts.Where(t => t.Value.HasValue()))
            {
                settings[text.Key] = text.Value;
            }

            var flags = new Dictionary<string, bool?>
            {
                ["editable"] = Editable,
                ["expandable"] = Expandable,
                ["sortable"] = Sortable
            };

            // A null flag is omitted rather than written as false, and Width follows the same
            // rule, so Editable false and Width 120 with nothing else set give {editable: false,
            // width: 120}.
            foreach (var flag in flags.Where(f => f.Value.HasValue))
            {
                settings[flag.Key] = flag.Value;
            }

            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            return settings;
        }
    }
}
