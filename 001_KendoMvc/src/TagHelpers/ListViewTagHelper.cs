/*
 * Renders the kendo-listview tag as an empty list element wrapped in a plain div, and writes the
 * script that starts the ListView widget on it. ProcessAsync renders the children first, so a
 * datasource child can set Datasource before the settings are built. Templates are given as the
 * ids of elements on the page, and the Template helper turns each into a client template
 * expression. Several string options are mapped to the values the client takes.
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
    /// The tag helper of the list view: its list element in a wrapping div and its initialization
    /// script, with the items from a nested datasource and each item drawn by a template.
    /// </summary>
    [HtmlTargetElement("kendo-listview")]
    [RestrictChildren("datasource")]
    public class ListViewTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        public ListViewTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        /// <summary>
        /// The tag of the list element; a div when empty.
        /// </summary>
        public string TagName { get; set; }

        /// <summary>
        /// The id of the script element that holds the item template.
        /// </summary>
        public string ClientTemplateId { get; set; }

        public string ClientAltTemplateId { get; set; }

        public bool? AutoBind { get; set; }

        public bool? Navigatable { get; set; }

        public string Height { get; set; }

        public bool? Pageable { get; set; }

        /// <summary>
        /// "single" or "multiple".
        /// </summary>
        public string Selectable { get; set; }

        /// <summary>
        /// "true", or "endless" for endless scrolling.
        /// </summary>
        public string Scrollable { get; set; }

        public bool? Editable { get; set; }

        /// <summary>
        /// The id of the script element that holds the edit template.
        /// </summary>
        public string EditTemplateId { get; set; }

        /// <summary>
        /// "flex" or "grid"; the settings of the chosen layout go with it.
        /// </summary>
        public string Layout { get; set; }

        public string FlexDirection { get; set; }

        public string FlexWrap { get; set; }

        public double? GridCols { get; set; }

        public double? GridRows { get; set; }

        public double? GridGutter { get; set; }

        public string OnChange { get; set; }

        public string OnDataBound { get; set; }

        public string OnDataBinding { get; set; }

        public string OnEdit { get; set; }

        public string OnRemove { get; set; }

        public string OnSave { get; set; }

        public string OnCancel { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The data source hands itself over before the settings are serialized.
            await output.GetChildContentAsync();
            // Follows the awaited child content, so Datasource is set by the time the settings are
            // written.
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // An empty or unset TagName gives a div; TagName="ul", for example, renders <div><ul
            // id="..."></ul></div> once the wrapper below is added.
            output.TagName = TagName.HasValue() ? TagName : "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.Attributes.SetAttribute("id", Id);
            // The wrapper is written outside the element itself, so the id stays on the inner list
            // element.
            output.PreElement.AppendHtml("<div>");
            output.PostElement.AppendHtml("</div>");
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ListView", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            WriteHandler(events, "change", OnChange);
            WriteHandler(events, "dataBound", OnDataBound);
            WriteHandler(events, "dataBinding", OnDataBinding);
            WriteHandler(events, "edit", OnEdit);
            WriteHandler(events, "remove", OnRemove);
            WriteHandler(events, "save", OnSave);
            WriteHandler(events, "cancel", OnCancel);

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Only a nested datasource supplies items here.
            if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }

            if (ClientTemplateId.HasValue())
            {
                settings["template"] = Template(ClientTemplateId);
            }

            if (ClientAltTemplateId.HasValue())
            {
                settings["altTemplate"] = Template(ClientAltTemplateId);
            }

            if (Editable == true)
            {
                // Only Editable=true writes editTemplate: the template from EditTemplateId when
                // one is set, else true. A false or unset Editable writes nothing, and so does a
                // Pageable that is anything but true.
                settings["editTemplate"] = EditTemplateId.HasValue() ? Template(EditTemplateId) : (object)true;
            }

            if (Pageable == true)
            {
                settings["pageable"] = true;
            }

            // Single selection is the mode the client takes for true.
            if (Selectable.HasValue())
            {
                // Any value other than multiple, single for example, becomes true.
                settings["selectable"] = Selectable == "multiple" ? (object)"multiple" : true;
            }

            // Scrollable="false" writes nothing; "endless" passes through, and any other value,
            // such as "true", becomes true.
            if (Scrollable.HasValue() && Scrollable != "false")
            {
                settings["scrollable"] = Scrollable == "endless" ? (object)"endless" : true;
            }

            if (AutoBind.HasValue)
            {
                // Unlike the list box, AutoBind is written here whether it is true or false.
                settings["autoBind"] = AutoBind;
            }

            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            if (Layout.HasValue())
            {
                settings["layout"] = Layout;

                // Both layout objects are built whatever Layout is, but each is written only when
                // Layout names it and it has content. Layout="flex" with FlexDirection="column"
                // writes layout and flex and drops the grid values. Any other Layout writes only
                // the layout key.
                var flex = new ListViewFlexSettings { Direction = FlexDirection, Wrap = FlexWrap }.ToJson();
                if (Layout == "flex" && flex.Any())
                {
                    settings["flex"] = flex;
                }

                var grid = new ListViewGridSettings { Cols = GridCols, Rows = GridRows, Gutter = GridGutter }.ToJson();
                if (Layout == "grid" && grid.Any())
                {
                    settings["grid"] = grid;
                }
            }

            return settings;
        }

        private void WriteHandler(IDictionary<string, object> events, string name, string handler)
        {
            // Shared by every event; an unset handler adds nothing, so with no handlers the result
            // is an empty dictionary.
            if (handler.HasValue())
            {
                events[name] = CreateHandler(handler);
            }
        }

        private static ClientHandlerDescriptor Template(string id)
        {
            // Builds the client expression that reads the template from the element with the given
            // id; Template("tpl"), for example, gives kendo.template(jQuery('#tpl').html()). The
            // id is inserted as is.
            return new ClientHandlerDescriptor { HandlerName = string.Format("kendo.template(jQuery('#{0}').html())", id) };
        }
    }
}
