/*
 * Serializes one column of the gantt task list into its client options. Text options and flag
 * options each come from a small key table that one loop filters, so only set values are written.
 * Sorting and filtering come from their settings objects. The template and the header template
 * each take one of three sources by precedence. GanttBoundColumn sets Member, which is written
 * under the field key.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A column of the gantt's task list; only the options that are set are written.
    /// </summary>
    public abstract class GanttColumnBase<TModel> : JsonObject, IGanttColumn
        where TModel : class, IGanttTask
    {
        protected GanttColumnBase()
        {
            // Serialize calls into these five without null checks, so they start as empty objects
            // rather than null.
            Editor = new ClientHandlerDescriptor();
            Sortable = new GanttColumnSortableSettings();
            Filterable = new GanttColumnFilterableSettings();
            HtmlAttributes = new Dictionary<string, object>();
            HeaderAttributes = new Dictionary<string, object>();
        }

        public string Member { get; set; }

        public string Format { get; set; }

        public string Title { get; set; }

        public int? Width { get; set; }

        public bool? Editable { get; set; }

        public ClientHandlerDescriptor Editor { get; set; }

        public GanttColumnSortableSettings Sortable { get; set; }

        public IDictionary<string, object> HtmlAttributes { get; set; }

        public bool? Expandable { get; set; }

        public GanttColumnFilterableSettings Filterable { get; set; }

        public IDictionary<string, object> HeaderAttributes { get; set; }

        public string HeaderTemplate { get; set; }

        public string HeaderTemplateId { get; set; }

        public string HeaderTemplateHandler { get; set; }

        public bool? Hidden { get; set; }

        public bool? Menu { get; set; }

        public double? MinScreenWidth { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public bool? Draggable { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Member is written under the key field. Null or empty texts are skipped by the
            // filter.
            var texts = new Dictionary<string, string>
            {
                ["field"] = Member,
                ["format"] = Format,
                ["title"] = Title
            };

            foreach (var text in texts.Where(t => t.Value.HasValue()))
            {
                json[text.Key] = text.Value;
            }

            var flags = new Dictionary<string, bool?>
            {
                ["editable"] = Editable,
                ["expandable"] = Expandable,
                ["hidden"] = Hidden,
                ["menu"] = Menu,
                ["draggable"] = Draggable
            };

            // False is written just like true. Only a null flag is skipped.
            foreach (var flag in flags.Where(f => f.Value.HasValue))
            {
                json[flag.Key] = flag.Value;
            }

            if (Width.HasValue)
            {
                // Width and MinScreenWidth are written as given, with no range check.
                json["width"] = Width;
            }

            if (MinScreenWidth.HasValue)
            {
                json["minScreenWidth"] = MinScreenWidth;
            }

            // Editor starts as an empty descriptor from the constructor and is written only when
            // its HasValue holds.
            if (Editor.HasValue())
            {
                json["editor"] = Editor;
            }

            // Sorting and filtering are written as their settings when these have any, otherwise
            // as the flag when it was set.
            var sortable = Sortable.ToJson();
            // With Enabled null and a compare function set, the settings object is written. With
            // Enabled false, false is written even if compare is set. With Enabled true and no
            // compare, true is written. With Enabled null and no compare, the key is left out.
            if (Sortable.Enabled != false && sortable.Any())
            {
                json["sortable"] = sortable;
            }
            else if (Sortable.Enabled.HasValue)
            {
                json["sortable"] = Sortable.Enabled;
            }

            var filterable = Filterable.ToJson();
            // These are the same rules, applied to the filter's ui function.
            if (Filterable.Enabled != false && filterable.Any())
            {
                json["filterable"] = filterable;
            }
            else if (Filterable.Enabled.HasValue)
            {
                json["filterable"] = Filterable.Enabled;
            }

            if (HtmlAttributes.Any())
            {
                json["attributes"] = HtmlAttributes;
            }

            if (HeaderAttributes.Any())
            {
                json["headerAttributes"] = HeaderAttributes;
            }

            // The first of the template id, the template and the template handler that is set.
            if (TemplateId.HasValue())
            {
                // A TemplateId of "rowTemplate" gives the handler text
                // jQuery('#rowTemplate').html(), which reads the template from that element's
                // markup on the page.
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            }
            else if (Template.HasValue())
            {
                json["template"] = Template;
            }
            else if (TemplateHandler.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            // Header templates use the same precedence order as the cell template above.
            if (HeaderTemplateId.HasValue())
            {
                json["headerTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", HeaderTemplateId) };
            }
            else if (HeaderTemplate.HasValue())
            {
                json["headerTemplate"] = HeaderTemplate;
            }
            else if (HeaderTemplateHandler.HasValue())
            {
                json["headerTemplate"] = new ClientHandlerDescriptor { HandlerName = HeaderTemplateHandler };
            }
        }
    }
}
