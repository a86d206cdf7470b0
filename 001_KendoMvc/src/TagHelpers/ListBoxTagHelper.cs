/*
 * Renders the kendo-listbox tag as an empty select element and writes the script that starts the
 * ListBox widget on it. ProcessAsync renders the children first, so a datasource child can set
 * Datasource, and then the base runs. Options are written only when set. A few are combined into
 * nested objects: draggable and the toolbar. The items come from at most one source, chosen in
 * SerializeSettings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the list box: its select element and initialization script, with the items
    /// from a nested datasource, a data source on the page (datasource-id) or bind-to.
    /// </summary>
    [HtmlTargetElement("kendo-listbox")]
    [RestrictChildren("datasource")]
    public class ListBoxTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        public ListBoxTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        /// <summary>
        /// The items, when no datasource child is given.
        /// </summary>
        public IEnumerable<object> BindTo { get; set; }

        /// <summary>
        /// The name of a data source on the page; it wins over the others.
        /// </summary>
        public string DatasourceId { get; set; }

        [HtmlAttributeName("datatextfield")]
        public string DataTextField { get; set; }

        [HtmlAttributeName("datavaluefield")]
        public string DataValueField { get; set; }

        public string ConnectWith { get; set; }

        public string[] DropSources { get; set; }

        public bool? Navigatable { get; set; }

        public bool? Reorderable { get; set; }

        public bool? Draggable { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public bool? AutoBind { get; set; }

        /// <summary>
        /// "single" or "multiple".
        /// </summary>
        public string Selectable { get; set; }

        /// <summary>
        /// Where the toolbar goes: "left", "right", "top" or "bottom".
        /// </summary>
        public string ToolbarPosition { get; set; }

        /// <summary>
        /// The toolbar's tools, e.g. "moveUp", "transferTo".
        /// </summary>
        public string[] ToolbarTools { get; set; }

        public string OnChange { get; set; }

        public string OnDataBound { get; set; }

        public string OnAdd { get; set; }

        public string OnRemove { get; set; }

        public string OnReorder { get; set; }

        public string OnDragStart { get; set; }

        public string OnDrag { get; set; }

        public string OnDrop { get; set; }

        public string OnDragEnd { get; set; }

        public string OnMoveFrom { get; set; }

        public string OnMoveTo { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The data source hands itself over before the settings are serialized.
            await output.GetChildContentAsync();
            // Must follow the awaited child content, or Datasource would still be null when the
            // settings are written.
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId runs first because Id is read below.
            GenerateId(output);

            output.TagName = "select";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Any rendered child markup is removed, so the select starts empty.
            output.Content.Clear();
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ListBox", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Each call adds one event under its client name only when a handler is set; the order
            // of the calls does not change the result.
            WriteHandler(events, "change", OnChange);
            WriteHandler(events, "dataBound", OnDataBound);
            WriteHandler(events, "add", OnAdd);
            WriteHandler(events, "remove", OnRemove);
            WriteHandler(events, "reorder", OnReorder);
            WriteHandler(events, "dragStart", OnDragStart);
            WriteHandler(events, "drag", OnDrag);
            WriteHandler(events, "drop", OnDrop);
            WriteHandler(events, "dragEnd", OnDragEnd);
            WriteHandler(events, "moveFrom", OnMoveFrom);
            WriteHandler(events, "moveTo", OnMoveTo);

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (DataTextField.HasValue())
            {
                settings["dataTextField"] = DataTextField;
            }

            if (DataValueField.HasValue())
            {
                settings["dataValueField"] = DataValueField;
            }

            if (ConnectWith.HasValue())
            {
                settings["connectWith"] = ConnectWith;
            }

            // Only null is skipped: an empty DropSources array is still written, as an empty list.
            if (DropSources != null)
            {
                settings["dropSources"] = DropSources;
            }

            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }

            if (Reorderable.HasValue)
            {
                settings["reorderable"] = Reorderable;
            }

            if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            // A template id wins over the template string.
            if (TemplateId.HasValue())
            {
                // For example, TemplateId="itemTpl" gives the client expression
                // kendo.template(jQuery('#itemTpl').html()), which reads the template from that
                // element when the script runs.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("kendo.template(jQuery('#{0}').html())", TemplateId) };
            }

            if (Draggable.HasValue)
            {
                // Draggable becomes a nested object; for example, false gives draggable: {enabled:
                // false}.
                settings["draggable"] = new Dictionary<string, object> { ["enabled"] = Draggable };
            }

            // Either toolbar option creates the toolbar, and tools fall back to an empty array, so
            // ToolbarPosition="right" alone gives toolbar: {position: "right", tools: []}.
            if (ToolbarPosition.HasValue() || ToolbarTools != null)
            {
                var toolbar = new Dictionary<string, object>();
                if (ToolbarPosition.HasValue())
                {
                    toolbar["position"] = ToolbarPosition;
                }
                toolbar["tools"] = ToolbarTools ?? new string[0];
                settings["toolbar"] = toolbar;
            }

            // Data source precedence as the HTML helper has it: a shared id, a nested datasource,
            // then the bound items.
            if (DatasourceId.HasValue())
            {
                // The id goes under its own key, dataSourceId rather than dataSource, and the
                // other two sources are then ignored even when they are set.
                settings["dataSourceId"] = DatasourceId;
            }
            else if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }
            else if (BindTo != null)
            {
                // The bound items are written as the data source itself, so the client receives
                // the objects directly.
                settings["dataSource"] = BindTo;
            }

            // Only false is written; a missing auto-bind counts as true.
            if (AutoBind == false)
            {
                settings["autoBind"] = false;
            }

            if (Selectable.HasValue())
            {
                // Selectable is passed through as given, with no check against single or multiple.
                settings["selectable"] = Selectable;
            }

            return settings;
        }

        private void WriteHandler(IDictionary<string, object> events, string name, string handler)
        {
            // Shared by every event above; an unset handler adds nothing.
            if (handler.HasValue())
            {
                events[name] = CreateHandler(handler);
            }
        }
    }
}
