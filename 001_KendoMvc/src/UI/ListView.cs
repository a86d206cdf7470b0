/*
 * Renders a list view through ListViewHtmlBuilder and writes a client initializer from Serialize.
 * Serialize starts from the base class's dictionary and adds the data source and the templates
 * compiled from script-element ids. It also adds the editing, paging, selection and scrolling
 * settings, which collapse to true when enabled with nothing more specific to say. Layout decides
 * which of the flex or grid settings are written. Every settings object is created in the
 * constructor, so Serialize reads them without null checks.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// A list of data items, each rendered through a client template, with paging, selection,
    /// editing and a flex or grid layout.
    /// </summary>
    public class ListView<T> : WidgetBase where T : class
    {
        public ListView(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            DataSource = new DataSource();
            Pageable = new PageableSettings();
            Selectable = new ListViewSelectionSettings();
            Scrollable = new ListViewScrollableSettings();
            Editable = new ListViewEditableSettings();
            Flex = new ListViewFlexSettings();
            Grid = new ListViewGridSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DataSource DataSource { get; private set; }

        /// <summary>
        /// The tag of the list element; a div when empty.
        /// </summary>
        public string TagName { get; set; }

        public string ClientTemplateId { get; set; }

        public string ClientAltTemplateId { get; set; }

        public bool? AutoBind { get; set; }

        public bool? Navigatable { get; set; }

        public string Height { get; set; }

        /// <summary>
        /// "flex" or "grid"; the settings of the chosen layout go with it.
        /// </summary>
        public string Layout { get; set; }

        public PageableSettings Pageable { get; private set; }

        public ListViewSelectionSettings Selectable { get; private set; }

        public ListViewScrollableSettings Scrollable { get; private set; }

        public ListViewEditableSettings Editable { get; private set; }

        public ListViewFlexSettings Flex { get; private set; }

        public ListViewGridSettings Grid { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "ListView", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            if (!string.IsNullOrEmpty(DataSource.Transport.Read.Url) || DataSource.Type.GetValueOrDefault() == DataSourceType.Custom)
            {
                // A read URL or the Custom type sends the whole configuration, transport included.
                json["dataSource"] = DataSource.ToJson();
            }
            else if (DataSource.Data != null)
            {
                // Local items alone are wrapped as { data: items }, so the value is still a data
                // source object rather than a bare list.
                json["dataSource"] = new Dictionary<string, object> { { "data", DataSource.Data } };
            }

            if (ClientTemplateId.HasValue())
            {
                json["template"] = Template(ClientTemplateId);
            }

            if (ClientAltTemplateId.HasValue())
            {
                json["altTemplate"] = Template(ClientAltTemplateId);
            }

            if (Editable.Enabled)
            {
                // Editing with a TemplateId compiles that template; editing without one writes
                // true.
                json["editTemplate"] = Editable.TemplateId.HasValue() ? Template(Editable.TemplateId) : (object)true;
            }

            if (Pageable.Enabled)
            {
                var pageable = Pageable.ToJson();
                // Enabled paging with no specific settings is written as true; otherwise the
                // settings object itself is written.
                json["pageable"] = pageable.Any() ? (object)pageable : true;
            }

            // Single selection is the mode the client takes for true.
            if (Selectable.Enabled)
            {
                json["selectable"] = Selectable.Mode == ListViewSelectionMode.Multiple ? (object)"multiple" : true;
            }

            if (Scrollable.Enabled)
            {
                // Any mode value gives "endless", since Endless is the only member; enabled
                // scrolling with no mode writes true.
                json["scrollable"] = Scrollable.Mode.HasValue ? (object)"endless" : true;
            }

            if (AutoBind.HasValue)
            {
                json["autoBind"] = AutoBind;
            }

            if (Navigatable.HasValue)
            {
                json["navigatable"] = Navigatable;
            }

            if (Height.HasValue())
            {
                json["height"] = Height;
            }

            if (Layout.HasValue())
            {
                // Layout is written as given. The comparisons below are exact and case-sensitive,
                // so "Flex" writes the layout key but neither settings object.
                json["layout"] = Layout;

                // Both settings objects are serialized, but only the one matching Layout is
                // written, and only when non-empty. For example, Layout "grid" with Flex settings
                // set writes no flex key.
                var flex = Flex.ToJson();
                if (Layout == "flex" && flex.Any())
                {
                    json["flex"] = flex;
                }

                var grid = Grid.ToJson();
                if (Layout == "grid" && grid.Any())
                {
                    json["grid"] = grid;
                }
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new ListViewHtmlBuilder<T>(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }

        private static ClientHandlerDescriptor Template(string id)
        {
            // For id "row" the handler text is kendo.template(jQuery('#row').html()), which
            // compiles that element's markup on the client.
            return new ClientHandlerDescriptor { HandlerName = string.Format("kendo.template(jQuery('#{0}').html())", id) };
        }
    }
}
