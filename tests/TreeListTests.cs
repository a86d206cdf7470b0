/*
 * Builds tree lists with the fluent builder from the program shared through TaskBoardTests and
 * with a tree of tag helpers run by TagHelperRunner. It checks the columns, commands, toolbar,
 * pdf, editing and data-source options each writes into the kendoTreeList script.
 */
using System.Threading.Tasks;
using Kendo.Mvc;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tree list through the program's Html.Kendo() and through &lt;kendo-treelist&gt;.
    /// </summary>
    public class TreeListTests
    {
        public class Employee
        {
            public int Id { get; set; }
            public int? ManagerId { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void Html_helper_renders_columns_commands_toolbar_pdf_and_data_source()
        {
            var html = ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().TreeList<Employee>().Name("tree")
                .Columns(c =>
                {
                    // Add with an expression writes the member name as field, followed by title
                    // and expandable.
                    c.Add(e => e.Name).Title("Name").Expandable(true);
                    // A column with no field holds two commands; the second one's icon has a name
                    // and the Outline variant, written in lowercase.
                    c.Add().Command("edit").Command("details", cmd => cmd.Text("Details").Icon(i => i.Name("info").Variant(IconVariant.Outline)));
                })
                .Toolbar(t =>
                {
                    t.Create();
                    // Click writes the handler unquoted and ahead of name, text and icon, though
                    // it was called after them.
                    t.Custom().Name("report").Text("Report").Click("onReport").Icon(i => i.Name("file"));
                    // With an overflow set the toolbar becomes an object holding items and
                    // overflow; without one it is a bare array, as in the next test.
                    t.Overflow(o => o.Mode(ToolBarOverflowMode.Scroll).ScrollDistance(50));
                })
                .Pdf(p => p.Margin(m => m.Top(10).Left(5)))
                .Sortable().Height("300px")
                .DataSource(d => d.Ajax().Read(r => r.Url("/Employees/Read")))
                .ToHtmlString();

            // The builder writes the div with only its id, no name attribute, right before the
            // script.
            Assert.StartsWith("<div id=\"tree\"></div><script>", html);
            // The pdf margin writes left before top although Top was called first, and sortable
            // precedes pdf.
            Assert.Contains("jQuery(\"#tree\").kendoTreeList({\"columns\":[{\"field\":\"Name\",\"title\":\"Name\",\"expandable\":true}," +
                "{\"command\":[{\"name\":\"edit\"},{\"name\":\"details\",\"text\":\"Details\",\"icon\":{\"name\":\"info\",\"variant\":\"outline\"}}]}]," +
                "\"toolbar\":{\"items\":[{\"name\":\"create\"},{\"click\":onReport,\"name\":\"report\",\"text\":\"Report\",\"icon\":{\"name\":\"file\"}}]," +
                "\"overflow\":{\"mode\":\"scroll\",\"scrollDistance\":50}},\"sortable\":true,\"pdf\":{\"margin\":{\"left\":5,\"top\":10}}", html);
            Assert.Contains("\"read\":{\"url\":\"/Employees/Read\"}", html);
        }

        [Fact]
        public void Toolbar_item_icon_and_template_sources_are_exclusive()
        {
            var html = ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().TreeList<Employee>().Name("tree")
                .Toolbar(t =>
                {
                    // The plain Icon set last replaces the icon object set before it, and
                    // TemplateId replaces the Template given before it.
                    t.Custom().Icon(i => i.Name("file")).Icon("plus").Template("<b/>").TemplateId("tpl");
                    // The icon object set last replaces the plain icon, but the handler from
                    // TemplateHandler stays although Template comes after it.
                    t.Custom().Icon("plus").Icon(i => i.Name("file")).TemplateHandler("makeTemplate").Template("<b/>");
                })
                .ToHtmlString();

            Assert.Contains("\"toolbar\":[{\"icon\":\"plus\",\"template\":jQuery('#tpl').html()}," +
                "{\"template\":makeTemplate,\"icon\":{\"name\":\"file\"}}]", html);
        }

        [Fact]
        public void Column_group_writes_its_title_and_nested_columns()
        {
            // Group takes nested column definitions, and the group's title is written before its
            // nested columns array.
            var html = ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().TreeList<Employee>().Name("tree")
                .Columns(c => c.Group(g => { g.Add(e => e.Name); g.Add(e => e.Id).Hidden(true); }).Title("Person"))
                .ToHtmlString();

            Assert.Contains("kendoTreeList({\"columns\":[{\"title\":\"Person\",\"columns\":[{\"field\":\"Name\"},{\"field\":\"Id\",\"hidden\":true}]}]", html);
        }

        [Fact]
        public async Task Tag_helper_renders_columns_commands_toolbar_editable_and_data_source()
        {
            // One view context is shared by the tree list and its data-source tag.
            var viewContext = TagHelperRunner.NewViewContext();
            // Builds a runner node with its tag name and children, keeping the nested tree below
            // readable.
            TagHelperRunner Tag(TagHelper helper, string tag, params TagHelperRunner[] children) =>
                new TagHelperRunner { Helper = helper, Tag = tag, Children = children };

            // The tags nest as in markup: two column tags, the second holding commands with an
            // icon child; two toolbar buttons; editable with move; and a datasource whose
            // transport holds a read operation.
            var html = await Tag(new TreeListTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Name = "tree", Sortable = true, OnSave = "onSave" }, "kendo-treelist",
                Tag(new TreeListColumnsTagHelper(), "columns",
                    Tag(new TreeListColumnTagHelper { Field = "Name", Expandable = true }, "treelist-column"),
                    Tag(new TreeListColumnTagHelper(), "treelist-column",
                        Tag(new TreeListColumnCommandsTagHelper(), "commands",
                            Tag(new TreeListColumnCommandTagHelper { Name = "edit" }, "treelist-column-command",
                                Tag(new TreeListColumnCommandIconSettingsTagHelper { Name = "pencil", Variant = IconVariant.Solid }, "icon")),
                            Tag(new TreeListColumnCommandTagHelper { Name = "details", Click = "showDetails" }, "treelist-column-command")))),
                Tag(new TreeListToolbarsTagHelper(), "toolbar",
                    Tag(new TreeListToolbarTagHelper { Name = "create" }, "treelist-toolbar-button",
                        Tag(new TreeListToolbarIconSettingsTagHelper { Name = "plus" }, "icon")),
                    Tag(new TreeListToolbarTagHelper { Name = "pdf", Icon = "file-pdf" }, "treelist-toolbar-button")),
                Tag(new TreeListEditableSettingsTagHelper { Mode = "inline" }, "editable",
                    Tag(new TreeListEditableMoveSettingsTagHelper { Reorderable = true }, "move")),
                Tag(new DataSourceTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext }, "datasource",
                    Tag(new DataSourceTransportSettingsTagHelper(), "transport",
                        Tag(new DataSourceOperationTagHelper { Url = "/Employees/Read" }, "read")))).Run();

            // The tag helper adds a name attribute beside the id, unlike the builder.
            Assert.StartsWith("<div id=\"tree\" name=\"tree\"></div>", html);
            // OnSave comes first in the options as save, an unquoted handler name.
            Assert.Contains("jQuery(\"#tree\").kendoTreeList({\"save\":onSave,\"columns\":[{\"field\":\"Name\",\"expandable\":true}," +
                "{\"command\":[{\"name\":\"edit\",\"icon\":{\"name\":\"pencil\",\"variant\":\"solid\"}},{\"name\":\"details\",\"click\":showDetails}]}]", html);
            // Without an overflow child the toolbar is a bare array; create takes its icon from
            // the icon child as an object, while pdf keeps its Icon string.
            Assert.Contains("\"toolbar\":[{\"name\":\"create\",\"icon\":{\"name\":\"plus\"}},{\"name\":\"pdf\",\"icon\":\"file-pdf\"}]", html);
            // Mode and the move child's Reorderable are both nested under editable.
            Assert.Contains("\"editable\":{\"mode\":\"inline\",\"move\":{\"reorderable\":true}}", html);
            // The read operation's Url reaches the tree list's data source through the transport
            // tag.
            Assert.Contains("\"read\":{\"url\":\"/Employees/Read\"}", html);
        }
    }
}
