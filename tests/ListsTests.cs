/*
 * Compares, widget by widget, the markup and script built by the fluent builders from Html.Kendo()
 * with what the matching tag helper renders when run with child tags through TagHelperRunner. Both
 * paths draw on one shared ProgramFactory. The builders use its HTML helper; the tag helpers use a
 * scoped provider in a fresh view context and the IKendoHtmlGenerator it registers. Expected
 * strings are assembled from shared option fragments and the Script helper, and Replace splices in
 * the part that differs between the two paths, usually the data source.
 */
using System.Threading.Tasks;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The list widgets (list view, list box, pager, pivot grids and configurators, filter,
    /// spreadsheet): each through Html.Kendo() of the program and through its tag with child tags.
    /// </summary>
    public class ListsTests
    {
        /// <summary>
        /// Row type for the generic widgets and the bound data. The list view test expects its
        /// properties serialized under their C# names, Name and Stock.
        /// </summary>
        public class Product
        {
            public string Name { get; set; }

            public int Stock { get; set; }
        }

        /// <summary>
        /// One static factory for the whole class, so every test, view context and generator comes
        /// from the same program's services.
        /// </summary>
        private static readonly ProgramFactory Program = new ProgramFactory();

        /// <summary>
        /// Entry point of the fluent path: the widget factory is taken from the program's HTML
        /// helper on each call.
        /// </summary>
        private static WidgetFactory Kendo()
        {
            return ProgramFactory.HtmlHelper(Program).Kendo();
        }

        /// <summary>
        /// A view context of a request to the program, its services the program's own.
        /// </summary>
        private static ViewContext NewViewContext()
        {
            // A new scope per view context keeps scoped services of one tag run apart from the
            // next. The accessor is then pointed at this context, so services that read the
            // current request through IHttpContextAccessor see this one.
            var httpContext = new DefaultHttpContext { RequestServices = Program.Services.CreateScope().ServiceProvider };
            httpContext.RequestServices.GetRequiredService<IHttpContextAccessor>().HttpContext = httpContext;

            // ViewData starts empty with no model; widget tag helpers receive this context through
            // their ViewContext property.
            return new ViewContext
            {
                HttpContext = httpContext,
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        /// <summary>
        /// Resolved from the program on each access; every tag helper under test is constructed
        /// with it.
        /// </summary>
        private static IKendoHtmlGenerator Generator
        {
            get { return Program.Services.GetRequiredService<IKendoHtmlGenerator>(); }
        }

        /// <summary>
        /// Only helpers deriving from TagHelperBase get a view context. Settings tags such as
        /// datasource, filter-field or columns are passed through as built. The returned runner
        /// holds the tag name, helper and children, and its Run yields the rendered string the
        /// tests compare.
        /// </summary>
        private static TagHelperRunner Tag(string tag, TagHelper helper, params TagHelperRunner[] children)
        {
            if (helper is TagHelperBase widget)
            {
                widget.ViewContext = NewViewContext();
            }

            return new TagHelperRunner { Tag = tag, Helper = helper, Children = children };
        }

        /// <summary>
        /// Expected initialization wrapper. For id "pager" and widget "Pager" it gives a script
        /// element calling kendo.syncReady with jQuery("#pager").kendoPager(options).
        /// </summary>
        private static string Script(string id, string widget, string options)
        {
            return "<script>kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        /// <summary>
        /// Shared by both list view tests but missing its opening brace. Each test adds the brace
        /// and uses Replace to put its own dataSource in front of the template key.
        /// </summary>
        private const string ListViewOptions =
            "\"dataBound\":onBound,\"template\":kendo.template(jQuery('#item').html()),\"pageable\":true," +
            "\"selectable\":\"multiple\",\"layout\":\"grid\",\"grid\":{\"cols\":3,\"gutter\":8}}";

        [Fact]
        public void List_view_renders_its_list_and_script_with_items_template_paging_and_layout()
        {
            // ClientTemplateId, Pageable, Selectable, Grid and the DataBound event each add one
            // key; the handler name is written unquoted as a script reference.
            var html = Kendo().ListView(new[] { new Product { Name = "Tea", Stock = 3 } })
                .Name("products").TagName("ul").ClientTemplateId("item")
                .Pageable().Selectable(ListViewSelectionMode.Multiple).Grid(3, gutter: 8)
                .Events(e => e.DataBound("onBound"))
                .ToHtmlString();

            // The bound array is written inline as dataSource.data. TagName("ul") makes the list a
            // ul, wrapped in an outer div.
            Assert.Equal("<div><ul id=\"products\"></ul></div>" + Script("products", "ListView",
                "{" + ListViewOptions.Replace("\"template\"", "\"dataSource\":{\"data\":[{\"Name\":\"Tea\",\"Stock\":3}]},\"template\"")), html);
        }

        [Fact]
        public async Task List_view_tag_renders_the_same_with_its_nested_datasource()
        {
            // The nested datasource tag stands in for the inline data, so only its pageSize
            // appears under dataSource. The tag's properties give the same keys as the builder
            // calls.
            var html = await Tag("kendo-listview", new ListViewTagHelper(Generator)
                {
                    Name = "products", TagName = "ul", ClientTemplateId = "item", Pageable = true,
                    Selectable = "multiple", Layout = "grid", GridCols = 3, GridGutter = 8, OnDataBound = "onBound"
                },
                Tag("datasource", new DataSourceTagHelper(Generator) { PageSize = 5 })).Run();

            Assert.Equal("<div><ul id=\"products\"></ul></div>" + Script("products", "ListView",
                "{" + ListViewOptions.Replace("\"template\"", "\"dataSource\":{\"pageSize\":5},\"template\"")), html);
        }

        [Fact]
        public async Task List_view_modes_write_the_client_forms_and_only_the_chosen_layout()
        {
            // Endless scrolling, plain Selectable and Editable are expected as scrollable
            // "endless", selectable true and editTemplate true.
            var html = Kendo().ListView<Product>().Name("b")
                .Scrollable(ListViewScrollableMode.Endless).Selectable().Editable().Flex("row", "wrap").ToHtmlString();
            // GridCols is set on the tag even though the layout is flex. The expected output holds
            // only the flex object, so only the chosen layout's settings are written.
            var tag = await Tag("kendo-listview", new ListViewTagHelper(Generator)
                {
                    Name = "b", Scrollable = "endless", Selectable = "single", Editable = true,
                    Layout = "flex", FlexDirection = "row", FlexWrap = "wrap", GridCols = 3
                }).Run();

            var options = "{\"editTemplate\":true,\"selectable\":true,\"scrollable\":\"endless\",\"layout\":\"flex\"," +
                "\"flex\":{\"direction\":\"row\",\"wrap\":\"wrap\"}}";
            Assert.Equal("<div><div id=\"b\"></div></div>" + Script("b", "ListView", options), html);
            Assert.Equal(html, tag);
            // With nothing configured the builder still writes an empty options object.
            Assert.Contains("kendoListView({})", Kendo().ListView<Product>().Name("c").ToHtmlString());
        }

        /// <summary>
        /// DS is a marker that each test replaces with its own data source.
        /// </summary>
        private const string ListBoxOptions =
            "{\"dataTextField\":\"Name\",\"dataValueField\":\"Stock\",\"connectWith\":\"right\",\"draggable\":{\"enabled\":true}," +
            "\"toolbar\":{\"position\":\"right\",\"tools\":[\"moveUp\",\"transferTo\"]},\"dataSource\":DS,\"selectable\":\"multiple\"}";

        [Fact]
        public void List_box_renders_its_select_and_script_with_fields_toolbar_and_data()
        {
            var html = Kendo().ListBox().Name("left")
                .DataTextField("Name").DataValueField("Stock").ConnectWith("right").Draggable(true)
                .Selectable(ListBoxSelectable.Multiple)
                .Toolbar(t => t.Position(ListBoxToolbarPosition.Right).Tools("moveUp", "transferTo"))
                .DataSource(d => d.Ajax().Read(r => r.Url("/Home/GetData")))
                .ToHtmlString();

            // An Ajax data source with a read URL is expected to expand to type aspnetmvc-ajax
            // with all five server-side flags set to true.
            Assert.Equal("<select id=\"left\"></select>" + Script("left", "ListBox", ListBoxOptions.Replace("DS",
                "{\"type\":\"aspnetmvc-ajax\",\"transport\":{\"read\":{\"url\":\"/Home/GetData\"}},\"serverPaging\":true," +
                "\"serverSorting\":true,\"serverFiltering\":true,\"serverGrouping\":true,\"serverAggregates\":true}")), html);
        }

        [Fact]
        public async Task List_box_tag_renders_the_same_with_its_nested_datasource()
        {
            // The nested datasource tag gives dataSource {"pageSize":5} in place of the Ajax
            // object; all other keys match the builder's.
            var html = await Tag("kendo-listbox", new ListBoxTagHelper(Generator)
                {
                    Name = "left", DataTextField = "Name", DataValueField = "Stock", ConnectWith = "right", Draggable = true,
                    Selectable = "multiple", ToolbarPosition = "right", ToolbarTools = new[] { "moveUp", "transferTo" }
                },
                Tag("datasource", new DataSourceTagHelper(Generator) { PageSize = 5 })).Run();

            Assert.Equal("<select id=\"left\"></select>" + Script("left", "ListBox", ListBoxOptions.Replace("DS", "{\"pageSize\":5}")), html);
        }

        [Fact]
        public async Task List_box_takes_a_shared_data_source_first_writes_only_a_false_auto_bind_and_no_empty_toolbar()
        {
            // Both a DataSourceId and an inline data source are given. The expected options keep
            // only dataSourceId, and autoBind appears because it is false.
            var html = Kendo().ListBox().Name("j").AutoBind(false).DataSourceId("shared")
                .DataSource(d => d.BindTo(new object[] { "x" })).ToHtmlString();
            var tag = await Tag("kendo-listbox", new ListBoxTagHelper(Generator) { Name = "j", AutoBind = false, DatasourceId = "shared" },
                Tag("datasource", new DataSourceTagHelper(Generator) { PageSize = 5 })).Run();

            // The tag version also has a nested datasource, which is dropped in favour of
            // DatasourceId just as on the builder path.
            Assert.Equal("<select id=\"j\"></select>" + Script("j", "ListBox", "{\"dataSourceId\":\"shared\",\"autoBind\":false}"), html);
            Assert.Equal(html, tag);
            // AutoBind(true) writes nothing, and no toolbar key appears when no toolbar was
            // configured.
            Assert.Contains("kendoListBox({})", Kendo().ListBox().Name("a").AutoBind(true).ToHtmlString());
        }

        /// <summary>
        /// Shared by the pager builder and tag tests. The data source name ds is written unquoted,
        /// as a reference to a script variable on the page.
        /// </summary>
        private static readonly string PagerHtml = "<div id=\"pager\"></div>" + Script("pager", "Pager",
            "{\"change\":onPage,\"dataSource\":ds,\"buttonCount\":5,\"info\":false,\"size\":\"small\"}");

        [Fact]
        public void Pager_renders_its_div_and_script_bound_to_a_data_source_on_the_page()
        {
            // Size(ComponentSize.Small) is expected as the string small; Info(false) is written
            // because it is set explicitly.
            var html = Kendo().Pager().Name("pager").DataSource("ds").ButtonCount(5).Info(false).Size(ComponentSize.Small)
                .Events(e => e.Change("onPage")).ToHtmlString();

            Assert.Equal(PagerHtml, html);
        }

        [Fact]
        public async Task Pager_tag_renders_the_same()
        {
            var html = await Tag("kendo-pager", new PagerTagHelper(Generator)
                {
                    Name = "pager", DatasourceId = "ds", ButtonCount = 5, Info = false, Size = ComponentSize.Small, OnChange = "onPage"
                }).Run();

            Assert.Equal(PagerHtml, html);
        }

        [Fact]
        public void Pivot_grid_renders_its_div_and_script_with_data_source_configurator_and_excel()
        {
            // The data source columns and measures lead the options. The Pdf margin with a single
            // Left value gives a margin object holding only left.
            var html = Kendo().PivotGrid<Product>().Name("pivot").Configurator("#conf").Height("500px").Filterable()
                .Excel(e => e.FileName("pivot.xlsx").Filterable()).Pdf(p => p.Margin(m => m.Left(20)))
                .DataSource(d => d.Columns(c => c.Add("Name").Expand(true)).Measures(m => m.Values("Sum")))
                .ToHtmlString();

            // Excel and pdf blocks appear because they were configured, after the widget's own
            // options.
            Assert.Equal("<div id=\"pivot\"></div>" + Script("pivot", "PivotGrid",
                "{\"dataSource\":{\"columns\":[{\"name\":\"Name\",\"expand\":true}],\"measures\":{\"values\":[\"Sum\"]}}," +
                "\"configurator\":\"#conf\",\"height\":\"500px\",\"filterable\":true,\"excel\":{\"fileName\":\"pivot.xlsx\",\"filterable\":true},\"pdf\":{\"margin\":{\"left\":20}}}"), html);
        }

        [Fact]
        public async Task Pivot_grid_tag_renders_the_same_with_its_nested_pivot_datasource()
        {
            // The nested pivot-datasource, columns and pivot-datasource-column tags build the same
            // columns array; the data source's type is written before it.
            var html = await Tag("kendo-pivotgrid", new PivotGridTagHelper(Generator) { Name = "pivot", Configurator = "#conf", Height = "500px", Filterable = true },
                Tag("pivot-datasource", new PivotDataSourceTagHelper(Generator) { Type = "xmla" },
                    Tag("columns", new PivotDataSourceColumnsTagHelperCollection(),
                        Tag("pivot-datasource-column", new PivotDataSourceColumnTagHelper { Name = "Name", Expand = true })))).Run();

            Assert.Equal("<div id=\"pivot\"></div>" + Script("pivot", "PivotGrid",
                "{\"dataSource\":{\"type\":\"xmla\",\"columns\":[{\"name\":\"Name\",\"expand\":true}]}," +
                "\"configurator\":\"#conf\",\"height\":\"500px\",\"filterable\":true}"), html);
        }

        /// <summary>
        /// The V2 widgets carry a data-role attribute on their div. DS marks the configurator's
        /// data source, which differs between the builder and tag tests.
        /// </summary>
        private static readonly string PivotV2Html =
            "<div data-role=\"pivotgridv2\" id=\"pivot2\"></div>" + Script("pivot2", "PivotGridV2", "{\"dataSource\":pds,\"navigatable\":true}") +
            "<div data-role=\"pivotconfiguratorv2\" id=\"conf2\"></div>" + Script("conf2", "PivotConfiguratorV2", "{\"dataSource\":DS,\"orientation\":\"horizontal\"}");

        [Fact]
        public void Pivot_grid_v2_and_its_configurator_render_their_divs_and_scripts()
        {
            // Two widgets are rendered and their strings joined. The configurator's
            // DataSource("pds") is a name, so it is written unquoted.
            var html = Kendo().PivotGridV2<Product>().Name("pivot2").DataSourceId("pds").Navigatable()
                .Pdf(p => p.FileName("pivot.pdf").Margin(m => m.Top(10))).ToHtmlString()
                + Kendo().PivotConfiguratorV2().Name("conf2").DataSource("pds").Orientation("horizontal").ToHtmlString();

            // The builder path names pds for both widgets and adds a pdf block right after
            // navigatable.
            Assert.Equal(PivotV2Html.Replace("DS", "pds").Replace("\"navigatable\":true", "\"navigatable\":true,\"pdf\":{\"fileName\":\"pivot.pdf\",\"margin\":{\"top\":10}}"), html);
        }

        [Fact]
        public async Task Pivot_grid_v2_and_configurator_tags_render_the_same()
        {
            // The configurator tag has no DatasourceId, so its nested pivot-datasource is written
            // as the object {"type":"xmla"} instead.
            var html = await Tag("kendo-pivotgridv2", new PivotGridV2TagHelper(Generator) { Name = "pivot2", DatasourceId = "pds", Navigatable = true },
                    Tag("pivot-datasource", new PivotDataSourceV2TagHelper(Generator) { Type = "xmla" })).Run()
                + await Tag("kendo-pivotconfiguratorv2", new PivotConfiguratorV2TagHelper(Generator) { Name = "conf2", Orientation = "horizontal" },
                    Tag("pivot-datasource", new PivotDataSourceV2TagHelper(Generator) { Type = "xmla" })).Run();

            // The named data source wins over the nested one.
            Assert.Equal(PivotV2Html.Replace("DS", "{\"type\":\"xmla\"}"), html);
        }

        /// <summary>
        /// Tail of the expected output: the container's script, then the configurator's div and
        /// script. Each test prefixes the container div that wraps PivotButton.
        /// </summary>
        private static readonly string PivotParts =
            Script("box", "PivotContainer", "{\"configuratorPosition\":\"left\"}") +
            "<div id=\"conf\"></div>" + Script("conf", "PivotConfigurator", "{\"dataSource\":pds,\"sortable\":{\"allowUnsort\":false}}");

        /// <summary>
        /// The button's configurator option is the configurator's name as a plain string, not a
        /// selector.
        /// </summary>
        private static readonly string PivotButton =
            "<div data-role=\"pivotconfiguratorbutton\" id=\"btn\"></div>" + Script("btn", "PivotConfiguratorButton", "{\"configurator\":\"conf\",\"text\":\"Fields\"}");

        [Fact]
        public void Pivot_container_holds_its_content_next_to_the_configurator_and_its_button()
        {
            // Content receives the button's markup as a finished string, and the container writes
            // it unchanged inside its div.
            var html = Kendo().PivotContainer().Name("box").ConfiguratorPosition("left").Content(PivotButton).ToHtmlString()
                + Kendo().PivotConfigurator().Name("conf").DataSource("pds").Sortable(s => s.AllowUnsort(false)).ToHtmlString();

            Assert.Equal("<div data-role=\"pivotcontainer\" id=\"box\">" + PivotButton + "</div>" + PivotParts, html);
        }

        [Fact]
        public async Task Pivot_container_configurator_and_button_tags_render_the_same()
        {
            // Here the button is a child tag, and its rendered output becomes the container's
            // content, matching the builder version.
            var html = await Tag("kendo-pivotcontainer", new PivotContainerTagHelper(Generator) { Name = "box", ConfiguratorPosition = "left" },
                    Tag("kendo-pivotconfiguratorbutton", new PivotConfiguratorButtonTagHelper(Generator) { Name = "btn", Configurator = "conf", Text = "Fields" })).Run()
                + await Tag("kendo-pivotconfigurator", new PivotConfiguratorTagHelper(Generator) { Name = "conf", DatasourceId = "pds", SortableAllowUnsort = false }).Run();

            Assert.Equal("<div data-role=\"pivotcontainer\" id=\"box\">" + PivotButton + "</div>" + PivotParts, html);
        }

        /// <summary>
        /// The order of the fields follows the order they were added; the second field has no
        /// label, so none is written.
        /// </summary>
        private static readonly string FilterHtml = "<div data-role=\"filter\" id=\"filter\"></div>" + Script("filter", "Filter",
            "{\"dataSource\":ds,\"applyButton\":true,\"mainLogic\":\"or\",\"fields\":[{\"name\":\"Stock\",\"type\":\"number\",\"label\":\"In stock\"}," +
            "{\"name\":\"Name\",\"type\":\"string\"}]}");

        [Fact]
        public void Filter_renders_its_div_and_script_with_its_fields()
        {
            // The first field takes its name from the Stock property; the expected type number
            // matches that int property. The second field gives name and type explicitly.
            var html = Kendo().Filter<Product>().Name("filter").DataSource("ds").ApplyButton().MainLogic("or")
                .Fields(f => { f.Add(p => p.Stock).Label("In stock"); f.Add().Name("Name").Type("string"); })
                .ToHtmlString();

            Assert.Equal(FilterHtml, html);
        }

        [Fact]
        public async Task Filter_tag_renders_the_same_with_its_field_children()
        {
            // Each filter-field child tag becomes one entry of fields, in document order.
            var html = await Tag("kendo-filter", new FilterTagHelper(Generator) { Name = "filter", DatasourceId = "ds", ApplyButton = true, MainLogic = "or" },
                Tag("filter-field", new FilterFieldTagHelper { Name = "Stock", Type = "number", Label = "In stock" }),
                Tag("filter-field", new FilterFieldTagHelper { Name = "Name", Type = "string" })).Run();

            Assert.Equal(FilterHtml, html);
        }

        /// <summary>
        /// Missing its closing brace so the tag test can append excel and toolbar before closing
        /// it.
        /// </summary>
        private const string SpreadsheetOptions = "{\"render\":onRender,\"columnWidth\":80,\"columns\":5,\"rows\":20,\"useCultureDecimals\":true";

        [Fact]
        public void Spreadsheet_renders_its_div_and_script_with_its_sizes()
        {
            // UseCultureDecimals with no argument writes true; rows and columns come after
            // columnWidth in the expected string.
            var html = Kendo().Spreadsheet().Name("sheet").Rows(20).Columns(5).ColumnWidth(80).UseCultureDecimals()
                .Events(e => e.Render("onRender")).ToHtmlString();

            Assert.Equal("<div id=\"sheet\"></div>" + Script("sheet", "Spreadsheet", SpreadsheetOptions + "}"), html);
        }

        [Fact]
        public async Task Spreadsheet_tag_renders_the_same_with_excel_settings_and_toolbar_tabs()
        {
            // Each group inside a toolbar tab becomes an inner array of tools, so home holds
            // [[bold, italic]].
            var html = await Tag("kendo-spreadsheet", new SpreadsheetTagHelper(Generator) { Name = "sheet", Rows = 20, Columns = 5, ColumnWidth = 80, UseCultureDecimals = true, OnRender = "onRender" },
                Tag("excel", new SpreadsheetExcelSettingsTagHelper { FileName = "sheet.xlsx" }),
                Tag("toolbar", new SpreadsheetToolbarTagHelper(),
                    Tag("home", new SpreadsheetHomeToolTabTagHelper(),
                        Tag("group", new SpreadsheetToolGroupTagHelper(),
                            Tag("tool", new SpreadsheetGroupedToolTagHelper { Name = "bold" }),
                            Tag("tool", new SpreadsheetGroupedToolTagHelper { Name = "italic" }))),
                    Tag("data", new SpreadsheetDataToolTabTagHelper()))).Run();

            // A tab without groups keeps the client's tools.
            Assert.Equal("<div id=\"sheet\"></div>" + Script("sheet", "Spreadsheet", SpreadsheetOptions +
                ",\"excel\":{\"fileName\":\"sheet.xlsx\"},\"toolbar\":{\"home\":[[{\"tool\":\"bold\"},{\"tool\":\"italic\"}]],\"data\":true}}"), html);
        }

        [Fact]
        public async Task An_empty_spreadsheet_toolbar_shows_the_default_one()
        {
            // A toolbar tag with no tab children.
            var html = await Tag("kendo-spreadsheet", new SpreadsheetTagHelper(Generator) { Name = "s" },
                Tag("toolbar", new SpreadsheetToolbarTagHelper())).Run();

            // An empty toolbar tag is sent as toolbar true rather than left out.
            Assert.Contains("kendoSpreadsheet({\"toolbar\":true})", html);
        }
            [Fact]
        public async Task A_template_id_wins_over_a_template_string_and_events_are_written_as_handlers()
        {
            // Both Template and TemplateId are set, and only the id form appears in the expected
            // options.
            var html = Kendo().ListBox().Name("t").Template("#: Name #").TemplateId("item")
                .Events(e => e.Reorder("onReorder")).ToHtmlString();
            var tag = await Tag("kendo-listbox", new ListBoxTagHelper(Generator) { Name = "t", Template = "#: Name #", TemplateId = "item", OnReorder = "onReorder" }).Run();

            // The template id becomes kendo.template(jQuery('#item').html()), written as code
            // rather than a string, after the unquoted reorder handler.
            Assert.Equal("<select id=\"t\"></select>" + Script("t", "ListBox",
                "{\"reorder\":onReorder,\"template\":kendo.template(jQuery('#item').html())}"), html);
            Assert.Equal(html, tag);
        }

        [Fact]
        public async Task A_pivot_data_source_on_the_page_wins_over_the_configured_one_and_unset_exports_are_left_out()
        {
            // Empty Excel and Pdf margin configurations produce no keys, and DataSourceId replaces
            // the inline columns entirely.
            var html = Kendo().PivotGrid<Product>().Name("p").DataSourceId("pds")
                .DataSource(d => d.Columns(c => c.Add("Name"))).Excel(e => { }).Pdf(p => p.Margin(m => { })).ToHtmlString();
            // An excel tag with no FileName adds nothing to the spreadsheet's options.
            var sheet = await Tag("kendo-spreadsheet", new SpreadsheetTagHelper(Generator) { Name = "s" },
                Tag("excel", new SpreadsheetExcelSettingsTagHelper())).Run();

            Assert.Contains("kendoPivotGrid({\"dataSource\":pds})", html);
            Assert.Contains("kendoSpreadsheet({})", sheet);
        }
    }
}
