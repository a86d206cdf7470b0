/*
 * Gathers a grid's columns, toolbar, feature settings and data source, and turns them into the
 * client's options. WriteHtml has the injected builder factory render the grid's markup, and
 * WriteInitializationScript writes the initializer call with the dictionary that Serialize builds.
 * Serialize starts from the base widget's keys and then adds the columns, the toolbar, each
 * feature, messages, scrolling, search, templates and size, with the data source last. Each key is
 * written only when something is set or switched on. Every settings object is created in the
 * constructor, so none of them is null.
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
    /// The grid: columns, toolbar, paging, sorting, filtering, editing and a data source, rendered
    /// as a div and initialized by the client script.
    /// </summary>
    public class Grid<T> : WidgetBase, IGridColumnContainer<T>, IGrid where T : class
    {
        /// <summary>
        /// Supplies the builder that WriteHtml uses to render the grid's markup.
        /// </summary>
        private readonly IGridHtmlBuilderFactory htmlBuilderFactory;

        /// <summary>
        /// Creates every settings object up front, several of them with a reference back to this
        /// grid, so builders can set them up in place without null checks. Scrolling starts on and
        /// the size starts at Medium, and Serialize writes neither of these starting values.
        /// </summary>
        public Grid(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator, IGridHtmlBuilderFactory htmlBuilderFactory)
            : base(viewContext, initializer)
        {
            this.htmlBuilderFactory = htmlBuilderFactory;
            UrlGenerator = urlGenerator;

            DataSource = new DataSource();
            Columns = new List<GridColumnBase<T>>();
            ToolBar = new GridToolBarSettings<T>(this);
            MessagesCommands = new GridMessagesCommandsSettings();
            MessagesAI = new GridMessagesAISettings();
            Pageable = new GridPageableSettings();
            Sortable = new GridSortableSettings();
            Filterable = new GridFilterableSettings();
            Editable = new GridEditableSettings<T>(this);
            Scrollable = new GridScrollableSettings { Enabled = true };
            Navigatable = new GridNavigatableSettings();
            Selectable = new GridSelectableSettings();
            Groupable = new GridGroupableSettings();
            Resizable = new GridResizableSettings();
            Reorderable = new GridReorderableSettings();
            ColumnMenu = new GridColumnMenuSettings();
            AllowCopy = new AllowCopySettings();
            ContextMenu = new GridContextMenuSettings();
            Pinnable = new GridPinnableSettings();
            SmartBox = new GridSmartBoxSettings<T> { Grid = this };
            StackedLayoutSettings = new GridStackedLayoutSettingsSettings();
            Search = new GridSearchSettings<T> { Grid = this };
            UrlBuilder = new GridUrlBuilder<T>(this);
            Size = ComponentSize.Medium;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Settable, so another URL builder can replace the one the constructor creates; action
        /// columns pass it to each command's Serialize.
        /// </summary>
        public IGridUrlBuilder UrlBuilder { get; set; }

        public DataSource DataSource { get; private set; }

        public IList<GridColumnBase<T>> Columns { get; private set; }

        public GridToolBarSettings<T> ToolBar { get; private set; }

        /// <summary>
        /// The default texts of the toolbar's commands.
        /// </summary>
        public GridMessagesCommandsSettings MessagesCommands { get; private set; }

        /// <summary>
        /// The texts of the AI assistant (messages.ai).
        /// </summary>
        public GridMessagesAISettings MessagesAI { get; private set; }

        public GridPageableSettings Pageable { get; private set; }

        public GridContextMenuSettings ContextMenu { get; private set; }

        public GridPinnableSettings Pinnable { get; private set; }

        public GridSmartBoxSettings<T> SmartBox { get; private set; }

        public GridStackedLayoutSettingsSettings StackedLayoutSettings { get; private set; }

        public GridSortableSettings Sortable { get; private set; }

        public GridFilterableSettings Filterable { get; private set; }

        public GridEditableSettings<T> Editable { get; private set; }

        public GridScrollableSettings Scrollable { get; private set; }

        public GridNavigatableSettings Navigatable { get; private set; }

        public GridSelectableSettings Selectable { get; private set; }

        public GridGroupableSettings Groupable { get; private set; }

        public GridResizableSettings Resizable { get; private set; }

        public GridReorderableSettings Reorderable { get; private set; }

        public GridColumnMenuSettings ColumnMenu { get; private set; }

        public AllowCopySettings AllowCopy { get; private set; }

        public GridSearchSettings<T> Search { get; private set; }

        public string Height { get; set; }

        public bool? AutoBind { get; set; }

        public string ClientDetailTemplateId { get; set; }

        public string ClientRowTemplate { get; set; }

        public string ClientAltRowTemplate { get; set; }

        public ComponentSize Size { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize runs here, at render time, so options set after construction are included;
            // the base call then writes whatever the base widget adds.
            writer.Write(Initializer.Initialize(Selector, "Grid", Serialize()));

            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Each feature is written only when it is switched on; a feature that is on but holds only
        /// defaults is written as true.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            if (Columns.Any())
            {
                // Each column writes itself through ToJson, and the grid's column order is kept.
                json["columns"] = Columns.Select(column => column.ToJson()).ToList();
            }

            // A toolbar handler wins over a template, and a template wins over commands, so only
            // one toolbar key is ever written.
            if (ToolBar.TemplateHandler.HasValue())
            {
                json["toolbar"] = new ClientHandlerDescriptor { HandlerName = ToolBar.TemplateHandler };
            }
            else if (ToolBar.Template.Html.HasValue())
            {
                json["toolbar"] = ToolBar.Template.Html;
            }
            else if (ToolBar.Enabled)
            {
                // The commands alone go out as the toolbar's array; overflow settings need the
                // object form.
                var toolbar = ToolBar.ToJson();
                // When ToJson yields only an items key, the array alone is written; any other key
                // keeps the whole object.
                json["toolbar"] = toolbar.Count == 1 && toolbar.ContainsKey("items") ? toolbar["items"] : toolbar;
            }

            // A disabled feature writes nothing, an enabled feature with no settings writes true,
            // and otherwise its settings are written. The settings are built even when they go
            // unused.
            WriteFeature(json, "pageable", Pageable.Enabled, Pageable.ToJson());
            WriteFeature(json, "sortable", Sortable.Enabled, Sortable.ToJson());
            WriteFeature(json, "filterable", Filterable.Enabled, Filterable.ToJson());
            WriteFeature(json, "editable", Editable.Enabled, Editable.ToJson());
            WriteFeature(json, "columnMenu", ColumnMenu.Enabled, ColumnMenu.ToJson());
            WriteFeature(json, "allowCopy", AllowCopy.Enabled, AllowCopy.ToJson());

            // Groupable decides for itself through ShouldSerialize instead of an Enabled flag.
            if (Groupable.ShouldSerialize())
            {
                json["groupable"] = Groupable.ToJson();
            }

            if (Selectable.Enabled)
            {
                json["selectable"] = Selectable.Serialize();
            }

            if (Navigatable.Enabled)
            {
                // Navigation has no settings here, so it is only ever written as true.
                json["navigatable"] = true;
            }

            WriteFeature(json, "contextMenu", ContextMenu.Enabled, ContextMenu.Serialize());
            // Comparing with true means pinning is written only when Enabled is exactly true.
            WriteFeature(json, "pinnable", Pinnable.Enabled == true, Pinnable.Serialize());

            // Stacked layout and smart box have no switch of their own: each is written whenever
            // its settings produce a key.
            var stackedLayout = StackedLayoutSettings.ToJson();
            if (stackedLayout.Any())
            {
                json["stackedLayoutSettings"] = stackedLayout;
            }

            var smartBox = SmartBox.Serialize();
            if (smartBox.Any())
            {
                json["smartBox"] = smartBox;
            }

            // Only the command texts that differ from their defaults are sent.
            var commands = MessagesCommands.Serialize();
            var ai = MessagesAI.Serialize();
            // A messages object is written only when at least one group has texts, and it holds
            // only the groups that do. For example, command texts set and AI texts untouched give
            // { commands: {...} }.
            if (commands.Any() || ai.Any())
            {
                var messages = new Dictionary<string, object>();
                if (commands.Any()) messages["commands"] = commands;
                if (ai.Any()) messages["ai"] = ai;
                json["messages"] = messages;
            }

            // Row resizing or row reordering alone also switches the feature on, even when column
            // resizing or reordering is off.
            WriteFeature(json, "resizable", Resizable.Enabled || Resizable.Rows, Resizable.Serialize());
            WriteFeature(json, "reorderable", Reorderable.Enabled || Reorderable.Rows.Enabled, Reorderable.Serialize());

            // The grid scrolls by default: only switching it off, or virtual and endless
            // scrolling, is written.
            if (!Scrollable.Enabled)
            {
                json["scrollable"] = false;
            }
            else
            {
                var scrollable = Scrollable.ToJson();
                // The grid's height comes from its own Height key below, not from these settings.
                // If nothing else remains, no scrollable key is written.
                scrollable.Remove("height");

                if (scrollable.Any())
                {
                    json["scrollable"] = scrollable;
                }
            }

            var search = Search.ToJson();
            if (search.Any())
            {
                json["search"] = search;
            }

            if (Height.HasValue())
            {
                json["height"] = Height;
            }

            if (ClientDetailTemplateId.HasValue())
            {
                // The detail template is compiled on the client from the page element with this
                // id; for example, the id "details" gives
                // kendo.template(jQuery('#details').html()).
                json["detailTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("kendo.template(jQuery('#{0}').html())", ClientDetailTemplateId) };
            }

            if (ClientRowTemplate.HasValue())
            {
                json["rowTemplate"] = ClientRowTemplate;
            }

            if (ClientAltRowTemplate.HasValue())
            {
                json["altRowTemplate"] = ClientAltRowTemplate;
            }

            // Medium, the constructor's default, is never written; any other size is.
            if (Size != ComponentSize.Medium)
            {
                json["size"] = Size.Serialize();
            }

            // Runs after every other key and also writes autoBind.
            SerializeDataSource(json);

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder renders this grid's markup before the base widget writes its own output.
            htmlBuilderFactory.CreateBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }

        /// <summary>
        /// A configured remote or custom data source goes out whole; otherwise the bound data, if
        /// any, goes out as the data source's data.
        /// </summary>
        private void SerializeDataSource(IDictionary<string, object> json)
        {
            // With neither a read URL, a custom type nor bound data, no dataSource key is written.
            if (!string.IsNullOrEmpty(DataSource.Transport.Read.Url) || DataSource.Type.GetValueOrDefault() == DataSourceType.Custom)
            {
                json["dataSource"] = DataSource.ToJson();
            }
            else if (DataSource.Data != null)
            {
                json["dataSource"] = new Dictionary<string, object> { { "data", DataSource.Data } };
            }

            if (AutoBind.HasValue)
            {
                // autoBind is written whether or not a data source was written.
                json["autoBind"] = AutoBind.Value;
            }
        }

        private static void WriteFeature(IDictionary<string, object> json, string key, bool enabled, IDictionary<string, object> settings)
        {
            if (enabled)
            {
                // The cast to object gives both branches one type. For example, sortable enabled
                // with empty settings gives sortable: true.
                json[key] = settings.Any() ? (object)settings : true;
            }
        }
    }
}
