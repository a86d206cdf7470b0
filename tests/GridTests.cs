/*
 * Renders Kendo widgets to HTML strings and checks the element markup and the JSON option object
 * passed to each jQuery initializer. Grids come from the program's own HtmlHelper through NewGrid.
 * The list view, list box, pager, pivot, filter and spreadsheet builders are constructed directly
 * on a bare ViewContext from NewViewContext, sharing one JavaScriptInitializer and UrlGenerator.
 * Several tests expect that options left unset or equal to their defaults are not written at all.
 * Lower-level pieces, the select cell and the decorated table, are checked through their ToString
 * output.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using KendoUIMvcApplication1.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The grid through the program's Html.Kendo(); the list widgets through their builders.
    /// </summary>
    public class GridTests
    {
        private static ViewContext NewViewContext()
        {
            // A default HttpContext and empty view data are enough for the builders to render
            // without a real request.
            return new ViewContext
            {
                HttpContext = new DefaultHttpContext(),
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        private static GridBuilder<T> NewGrid<T>() where T : class
        {
            // Uses the HtmlHelper that ProgramFactory builds for TaskBoardTests.Program, so grids
            // render through the program's own Html.Kendo() setup.
            return ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().Grid<T>();
        }

        [Fact]
        public void Patient_grid_renders_its_div_and_script_with_columns_toolbar_features_and_ajax_data_source()
        {
            var html = NewGrid<PatientModel>()
                .Name("patients")
                .Columns(columns =>
                {
                    columns.Bound(p => p.patientID).Title("Patient").Width(120);
                    columns.Bound(p => p.treatment).ClientTemplate("#= treatment.length # phases").Sortable(false);
                    columns.Command(command => { command.Edit(); command.Destroy(); }).Width(200);
                })
                .ToolBar(toolbar => toolbar.Create())
                .Pageable()
                .Sortable()
                .Filterable()
                .DataSource(dataSource => dataSource
                    .Ajax()
                    .PageSize(10)
                    .Model(model => model.Id(p => p.patientID))
                    .Read(read => read.Url("/Patient/Patient_Read"))
                    .Create(create => create.Url("/Patient/Patient_Create"))
                    .Update(update => update.Url("/Patient/Patient_Update"))
                    .Destroy(destroy => destroy.Url("/Patient/Patient_Delete")))
                .ToHtmlString();

            Assert.StartsWith("<div id=\"patients\"></div><script>", html);
            Assert.Contains("jQuery(\"#patients\").kendoGrid({", html);
            // Bound columns write field, title and width in px. The command column gets the
            // default texts Edit, Update, Cancel and Delete because none were set.
            Assert.Contains("\"columns\":[{\"field\":\"patientID\",\"title\":\"Patient\",\"width\":\"120px\"}," +
                "{\"field\":\"treatment\",\"template\":\"#= treatment.length # phases\",\"sortable\":false}," +
                "{\"width\":\"200px\",\"command\":[{\"name\":\"edit\",\"text\":{\"edit\":\"Edit\",\"update\":\"Update\",\"cancel\":\"Cancel\"}},{\"name\":\"destroy\",\"text\":\"Delete\"}]}]", html);
            Assert.Contains("\"toolbar\":[{\"name\":\"create\",\"text\":\"Add new record\"}]", html);
            // Filterable with no settings still writes an operators object, so only the prefix is
            // asserted.
            Assert.Contains("\"pageable\":true,\"sortable\":true,\"filterable\":{\"operators\":{", html);
            // Editable is never called here, yet inline mode is expected in the output.
            Assert.Contains("\"editable\":{\"mode\":\"inline\"}", html);
            Assert.Contains("\"read\":{\"url\":\"/Patient/Patient_Read\"}", html);
            Assert.Contains("\"destroy\":{\"url\":\"/Patient/Patient_Delete\"}", html);
            Assert.Contains("\"model\":{\"id\":\"patientID\"", html);
        }

        [Fact]
        public void Pin_column_writes_pinnable_and_select_cells_carry_the_grid_size()
        {
            // ComponentSize.Small is what later gives the select cell its k-checkbox-sm class.
            var builder = NewGrid<PatientModel>().Name("pins").Size(ComponentSize.Small)
                .Columns(columns => { columns.Pin().Width(48); columns.Bound(p => p.patientID); });
            // A pin column writes only its width and pinnable; the bound column without settings
            // writes just its field.
            Assert.Contains("\"columns\":[{\"width\":\"48px\",\"pinnable\":true},{\"field\":\"patientID\"}]", builder.ToHtmlString());

            // The cell builder reads settings from builder.Component, which is how the grid size
            // reaches the checkbox markup.
            var cell = new Kendo.Mvc.UI.Html.GridSelectCellBuilder(builder.Component).CreateCell(new PatientModel()).ToString();
            // The id is a 36-character GUID made per cell; the named group \k<id> forces the
            // label's for attribute to repeat it, and the label holds a zero-width space.
            Assert.Matches("^<td><span class=\"k-checkbox-wrap\"><input class=\"k-select-checkbox k-checkbox k-checkbox-sm\" type=\"checkbox\" data-role=\"checkbox\" " +
                "aria-checked=\"false\" id=\"(?<id>[-0-9a-f]{36})\" aria-label=\"Select row\" /><label class=\"k-checkbox-label k-no-text\" for=\"\\k<id>\">\u200b</label></span></td>$", cell);
        }

        [Fact]
        public void Context_menu_writes_true_when_bare_and_its_head_and_body_items_when_given()
        {
            // With no configurator ContextMenu writes plain true; with one it writes the head and
            // body item lists.
            Assert.Contains("\"contextMenu\":true", NewGrid<PatientModel>().Name("menu").ContextMenu().ToHtmlString());

            var html = NewGrid<PatientModel>().Name("menu")
                .ContextMenu(menu => menu
                    .Head(head => { head.Add("sortAsc"); head.Add("sortDesc"); })
                    .Body(body => body.Add().Name("export").Text("Export").Icon(i => i.Name("file-excel")).Command("ExportCommand")))
                .ToHtmlString();
            Assert.Contains("\"contextMenu\":{\"head\":[{\"name\":\"sortAsc\"},{\"name\":\"sortDesc\"}]," +
                "\"body\":[{\"name\":\"export\",\"text\":\"Export\",\"icon\":{\"name\":\"file-excel\"},\"command\":\"ExportCommand\"}]}", html);
        }

        [Fact]
        public void Pinnable_groupable_sort_messages_and_stacked_layout_write_only_what_was_set()
        {
            // Bare Pinnable writes true; the configured form below writes an object instead.
            Assert.Contains("\"pinnable\":true", NewGrid<PatientModel>().Name("g").Pinnable().ToHtmlString());

            var html = NewGrid<PatientModel>().Name("g")
                .Pinnable(p => p.Top(1, 2).IsRowPinnable("canPin"))
                .Groupable(g => g.Sort(s => s.Dir(Kendo.Mvc.ListSortDirection.Descending)))
                .Messages(m => m.Commands(c => c.Create("New").Edit(Kendo.Mvc.Resources.Messages.Grid_Edit)))
                .StackedLayoutSettings("1fr", "2fr")
                .ToHtmlString();
            // Groupable with only a sort setting still writes enabled true, after the sort object.
            Assert.Contains("\"groupable\":{\"sort\":{\"dir\":\"desc\"},\"enabled\":true}", html);
            // isRowPinnable is written unquoted, so the client sees a function reference; the two
            // stacked-layout widths become a cols array.
            Assert.Contains("\"pinnable\":{\"top\":[1,2],\"isRowPinnable\":canPin},\"stackedLayoutSettings\":{\"cols\":[\"1fr\",\"2fr\"]}," +
                "\"messages\":{\"commands\":{\"create\":\"New\"}}", html);
        }

        [Fact]
        public void Smart_box_settings_are_written_with_their_events_and_nested_history()
        {
            var html = NewGrid<PatientModel>().Name("g")
                .ToolBar(t => { t.SmartBox(); t.Search(); })
                .SmartBox(box => box.Placeholder("Ask").ActiveMode(SmartBoxActiveMode.AIAssistant)
                    .History(h => h.Size(5))
                    .AiAssistantSettings(ai => ai.PromptSuggestions("Sort by name").Service(s => s.Url("/ai/grid")))
                    .Events(e => e.Search("onSearch")))
                .ToHtmlString();

            Assert.Contains("{\"name\":\"search\"", html);
            // The expected order (placeholder, history, AI settings, active mode, event) differs
            // from the configuration order. The enum becomes "aiAssistant" and the search handler
            // name is unquoted.
            Assert.Contains("\"smartBox\":{\"placeholder\":\"Ask\",\"history\":{\"size\":5},\"aiAssistantSettings\":{\"service\":{\"url\":\"/ai/grid\"},\"promptSuggestions\":[\"Sort by name\"]},\"activeMode\":\"aiAssistant\",\"search\":onSearch}", html);
        }

        [Fact]
        public void A_data_view_binds_the_grid_to_its_filtered_and_sorted_rows()
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Rows.Add(1);
            table.Rows.Add(3);
            table.Rows.Add(2);
            // The view drops Id 1 and sorts the rest ascending, while the table itself holds 1, 3,
            // 2.
            var view = new System.Data.DataView(table) { RowFilter = "Id > 1", Sort = "Id" };

            // Data yields DataRowView items in the view's order, 2 then 3, so the grid binds
            // through the view's filter and sort.
            var rows = ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().Grid(view).Component.DataSource.Data.Cast<System.Data.DataRowView>();

            Assert.Equal(new[] { 2, 3 }, rows.Select(row => (int)row["Id"]));
        }

        [Fact]
        public void Decorated_table_puts_one_group_col_per_group_before_the_detail_col_and_skips_hidden_columns()
        {
            var factory = new Kendo.Mvc.UI.Html.GridTableBuilderFactory();
            // The middle column is hidden and produces no col; only the first carries a width
            // style.
            var cols = new[] { new Kendo.Mvc.UI.Html.GridColData { Width = "100px" }, new Kendo.Mvc.UI.Html.GridColData { Hidden = true }, new Kendo.Mvc.UI.Html.GridColData() };

            Assert.Equal("<table><colgroup><col style=\"width:100px\" /><col /></colgroup></table>", factory.CreateDecoratedTableBuilder(cols, new Kendo.Mvc.UI.Html.GridRenderingData()).CreateTable().ToString());
            // Two group members give two k-group-col and a detail template one k-hierarchy-col,
            // all before the data columns.
            Assert.Equal("<table><colgroup><col class=\"k-group-col\" /><col class=\"k-group-col\" /><col class=\"k-hierarchy-col\" /><col style=\"width:100px\" /><col /></colgroup></table>",
                factory.CreateDecoratedTableBuilder(cols, new Kendo.Mvc.UI.Html.GridRenderingData { GroupMembers = new[] { "a", "b" }, HasDetailTemplate = true }).CreateTable().ToString());
        }

        private class Employee
        {
            public int Id { get; set; }
            public int? ManagerId { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void Family_widgets_render_their_element_and_script_with_the_settings_set()
        {
            var vc = NewViewContext();
            var init = new JavaScriptInitializer();
            var urls = new UrlGenerator();

            // The ul element is wrapped in a div. Grid(3) writes layout "grid" along with a cols
            // count of 3.
            var listView = new ListViewBuilder<Employee>(new ListView<Employee>(vc, init, urls)).Name("list").TagName("ul")
                .ClientTemplateId("item").Pageable().Selectable(ListViewSelectionMode.Multiple).Grid(3)
                .ToHtmlString();
            Assert.StartsWith("<div><ul id=\"list\"></ul></div><script>", listView);
            Assert.Contains("kendoListView({\"template\":kendo.template(jQuery('#item').html()),\"pageable\":true,\"selectable\":\"multiple\",\"layout\":\"grid\",\"grid\":{\"cols\":3}})", listView);

            // DataTextField and the toolbar settings are written, but the element is a bare
            // select.
            var listBox = new ListBoxBuilder(new ListBox(vc, init, urls)).Name("box").DataTextField("Name").Selectable(ListBoxSelectable.Multiple)
                .Toolbar(t => t.Position(ListBoxToolbarPosition.Right).Tools("moveUp", "remove")).ToHtmlString();
            Assert.Contains("<select id=\"box\"></select>", listBox);
            Assert.Contains("kendoListBox({\"dataTextField\":\"Name\",\"toolbar\":{\"position\":\"right\",\"tools\":[\"moveUp\",\"remove\"]},\"selectable\":\"multiple\"})", listBox);

            // DataSource given as a string is written unquoted, as a client-side variable name.
            var pager = new PagerBuilder(new Pager(vc, init, urls)).Name("pager").DataSource("ds").ButtonCount(5).Input(true).ToHtmlString();
            Assert.Contains("kendoPager({\"dataSource\":ds,\"buttonCount\":5,\"input\":true})", pager);

            // Configurator is written as the quoted selector "#conf"; the data source's columns
            // and measures become nested objects.
            var pivot = new PivotGridBuilder<Employee>(new PivotGrid<Employee>(vc, init, urls)).Name("pivot").Configurator("#conf").ColumnWidth(120)
                .DataSource(d => d.Columns(c => c.Add("Name").Expand(true)).Measures(m => m.Values("Count")))
                .ToHtmlString();
            Assert.Contains("kendoPivotGrid({\"dataSource\":{\"columns\":[{\"name\":\"Name\",\"expand\":true}],\"measures\":{\"values\":[\"Count\"]}},\"configurator\":\"#conf\",\"columnWidth\":120})", pivot);
            var configurator = new PivotConfiguratorBuilder(new PivotConfigurator(vc, init, urls)).Name("conf").DataSource("pivotSource").Filterable()
                .Sortable(s => s.AllowUnsort(false)).ToHtmlString();
            Assert.Contains("kendoPivotConfigurator({\"dataSource\":pivotSource,\"filterable\":true,\"sortable\":{\"allowUnsort\":false}})", configurator);

            // The field's type "string" is taken from the Name property; only the label is set
            // explicitly.
            var filter = new FilterBuilder<Employee>(new Filter<Employee>(vc, init, urls)).Name("filter").DataSource("ds").ExpressionPreview()
                .Fields(f => f.Add(e => e.Name).Label("Name")).ToHtmlString();
            Assert.Contains("<div data-role=\"filter\" id=\"filter\"></div>", filter);
            Assert.Contains("kendoFilter({\"dataSource\":ds,\"expressionPreview\":true,\"fields\":[{\"name\":\"Name\",\"type\":\"string\",\"label\":\"Name\"}]", filter);

            // Events(Change) becomes a "change" option holding the unquoted handler name.
            var spreadsheet = new SpreadsheetBuilder(new Spreadsheet(vc, init, urls)).Name("sheet").Rows(50).Columns(10).Events(e => e.Change("onChange")).ToHtmlString();
            Assert.Contains("kendoSpreadsheet({\"change\":onChange,\"columns\":10,\"rows\":50})", spreadsheet);
        }

        [Fact]
        public void Grid_messages_send_the_ai_texts_that_differ_from_their_defaults()
        {
            var html = NewGrid<PatientModel>().Name("g")
                .Messages(m => m.AI(ai => ai.Success("Done:").Error("Operation is not successful. Error:")))
                .ToHtmlString();

            Assert.Contains("\"messages\":{\"ai\":{\"success\":\"Done:\"}}", html);
        }
    }
}
