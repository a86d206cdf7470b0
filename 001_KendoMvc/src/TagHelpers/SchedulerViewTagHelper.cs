/*
 * Describes one scheduler view, given by type, title, selection and time range, with optional
 * editable and group children. The view adds itself to the enclosing views collection. Serialize
 * produces the dictionary that the scheduler puts, in tag order, into its "views" list. It writes
 * only the values that were set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One view of the scheduler: its type ("day", "week", "month", "timeline" ...), title and
    /// hours, with editable and group children.
    /// </summary>
    [HtmlTargetElement("view", ParentTag = "views", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("editable", "group")]
    [SuppressTagRendering]
    public class SchedulerViewTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SchedulerViewsTagHelper);

            // Add appends, so markup order decides the order of the views in the serialized list.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SchedulerViewsTagHelper).Add(this);
            }
        }

        public string Type { get; set; }

        public string Title { get; set; }

        public bool? Selected { get; set; }

        public string StartTime { get; set; }

        public string EndTime { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerViewEditableSettingsTagHelper Editable { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerViewGroupSettingsTagHelper Group { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            // Values are filtered by HasValue. For example, Type = "week" with StartTime = "08:00"
            // gives {"type": "week", "startTime": "08:00"}.
            var texts = new Dictionary<string, string>
            {
                ["type"] = Type,
                ["title"] = Title,
                ["startTime"] = StartTime,
                ["endTime"] = EndTime
            };

            foreach (var text in texts.Where(t => t.Value.HasValue()))
            {
                settings[text.Key] = text.Value;
            }

            // Nullable, so selected = false is still emitted; only an unset value is omitted.
            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            // A non-empty editable dictionary wins. If it is empty, a set Enabled is written as a
            // bare boolean: for example, an editable tag with only enabled = false gives
            // "editable": false. With neither, no key is added.
            var editable = Editable?.Serialize();
            if (editable != null && editable.Any())
            {
                settings["editable"] = editable;
            }
            else if (Editable?.Enabled != null)
            {
                settings["editable"] = Editable.Enabled;
            }

            // The group child is written only when it serializes to at least one entry.
            var group = Group?.Serialize();
            if (group != null && group.Any())
            {
                settings["group"] = group;
            }

            return settings;
        }
    }
}
