/*
 * Runs kendo-grid tag helpers with nested child tags through TagHelperRunner, the way Razor runs
 * them. Each child's settings end up in its parent's JSON, and only the root grid tag renders the
 * div and script. Each test builds a tree of runner nodes with Tag, runs it once, and checks
 * fragments of the rendered script. The tests cover a full grid with columns, commands, toolbar
 * and data source; settings tags that write false when switched off; nested context menu and AI
 * options; and toolbar output compared against the HTML helper's.
 */
using System.Threading.Tasks;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// &lt;kendo-grid&gt; and its child tags, run the way Razor runs them.
    /// </summary>
    public class GridTagHelperTests
    {
        /// <summary>
        /// Wraps a tag helper, its tag name and its children in a runner node; the params array
        /// lets a whole tag tree be written as nested calls.
        /// </summary>
        private static TagHelperRunner Tag(TagHelper helper, string tag, params TagHelperRunner[] children) =>
            new TagHelperRunner { Helper = helper, Tag = tag, Children = children };

        [Fact]
        public async Task Grid_tag_with_columns_commands_toolbar_and_datasource_renders_its_div_and_script()
        {
            // The grid tag and its data source tag both need a view context, so one instance is
            // created and handed to both.
            var viewContext = TagHelperRunner.NewViewContext();
            var html = await Tag(
                new GridTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Name = "patients", Pageable = true, Sortable = true, Editable = "inline" },
                "kendo-grid",
                Tag(new GridColumnsTagHelper(), "columns",
                    Tag(new GridColumnTagHelper { Field = "patientID", Title = "Patient", Width = 120 }, "column"),
                    Tag(new GridColumnTagHelper { Width = 200 }, "column",
                        Tag(new GridColumnCommandsTagHelper(), "commands",
                            Tag(new GridColumnCommandTagHelper { Name = "edit" }, "column-command"),
                            Tag(new GridColumnCommandTagHelper { Name = "details", Click = "showDetails" }, "column-command")))),
                Tag(new GridToolbarTagHelper(), "toolbar",
                    Tag(new GridToolbarButtonTagHelper { Name = "create" }, "toolbar-button")),
                Tag(new DataSourceTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Type = "aspnetmvc-ajax", PageSize = 10 }, "datasource",
                    Tag(new DataSourceTransportSettingsTagHelper(), "transport",
                        Tag(new DataSourceOperationTagHelper { Url = "/Patient/Patient_Read" }, "read")))).Run();

            // The grid tag writes the name into both the id and the name attribute of the div.
            Assert.StartsWith("<div id=\"patients\" name=\"patients\"></div>", html);
            Assert.Contains("jQuery(\"#patients\").kendoGrid({", html);
            // A column with no field but a commands child writes its commands under "command"; the
            // click handler showDetails is written unquoted.
            Assert.Contains("\"columns\":[{\"field\":\"patientID\",\"title\":\"Patient\",\"width\":120}," +
                "{\"width\":200,\"command\":[{\"name\":\"edit\"},{\"name\":\"details\",\"click\":showDetails}]}]", html);
            Assert.Contains("\"toolbar\":[{\"name\":\"create\"}]", html);
            // The plain string "inline" given to Editable is expanded into an object with a mode
            // key.
            Assert.Contains("\"editable\":{\"mode\":\"inline\"}", html);
            Assert.Contains("\"pageable\":true,\"sortable\":true", html);
            // The data source child tag's options go under dataSource, and the read operation's
            // Url is nested under transport as read.url.
            Assert.Contains("\"dataSource\":{\"type\":\"aspnetmvc-ajax\"", html);
            Assert.Contains("\"read\":{\"url\":\"/Patient/Patient_Read\"}", html);
        }

        [Fact]
        public async Task Settings_tags_write_false_when_off_their_settings_when_set_and_context_menu_and_ai_options_nested()
        {
            var viewContext = TagHelperRunner.NewViewContext();
            var html = await Tag(
                new GridTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Name = "grid" }, "kendo-grid",
                Tag(new GridColumnMenuSettingsTagHelper { Sortable = false }, "column-menu",
                    Tag(new GridColumnMenuColumnsSettingsTagHelper { Sort = "asc" }, "column-menu-columns",
                        Tag(new GridColumnMenuColumnsGroupsTagHelper(), "column-menu-columns-groups",
                            Tag(new GridColumnMenuColumnsGroupTagHelper { Title = "Names", Columns = new[] { "first", "last" } }, "column-menu-columns-group")))),
                Tag(new GridAllowCopySettingsTagHelper { Enabled = false }, "allow-copy"),
                Tag(new GridSmartBoxSettingsTagHelper(), "smart-box", Tag(new GridSmartBoxHistorySettingsTagHelper { Enabled = false }, "history")),
                Tag(new GridContextMenuSettingsTagHelper(), "context-menu",
                    Tag(new GridContextMenuHeadTagHelper(), "head",
                        Tag(new GridContextMenuCommandTagHelper { Name = "sortAsc" }, "item")),
                    Tag(new GridContextMenuBodyTagHelper(), "body",
                        Tag(new GridContextMenuSettingsItemTagHelper { Name = "export", Command = "ExportCommand" }, "context-menu-item",
                            Tag(new GridContextMenuIconSettingsTagHelper { Name = "file-excel" }, "icon")))),
                Tag(new GridAiSettingsTagHelper { AutoClose = true }, "ai",
                    Tag(new GridAiServiceSettingsTagHelper { Url = "/ai/grid", OutputGetter = "getOutput" }, "service"),
                    Tag(new AIPromptAssistantTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, SpeechToText = true }, "ai-assistant"),
                    Tag(new GridAiAssistantWindowSettingsTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Title = "Assistant", Width = "400px" }, "ai-assistant-window"))).Run();

            // The columns settings tag becomes a nested "columns" object inside columnMenu, and
            // its groups child becomes an array of title and column lists.
            Assert.Contains("\"columnMenu\":{\"sortable\":false,\"columns\":{\"sort\":\"asc\",\"groups\":[{\"title\":\"Names\",\"columns\":[\"first\",\"last\"]}]}}", html);
            // An allow-copy tag with Enabled = false writes false instead of an object; the
            // history tag does the same inside smartBox.
            Assert.Contains("\"allowCopy\":false", html);
            Assert.Contains("\"smartBox\":{\"history\":false}", html);
            // Head and body children become arrays of items; in the body item, the icon child is
            // written before the command.
            Assert.Contains("\"contextMenu\":{\"head\":[{\"name\":\"sortAsc\"}],\"body\":[{\"name\":\"export\",\"icon\":{\"name\":\"file-excel\"},\"command\":\"ExportCommand\"}]}", html);
            // OutputGetter is written unquoted as a function name. aiAssistantWindow is written
            // before aiAssistant, whatever the order of the child tags.
            Assert.Contains("\"ai\":{\"service\":{\"url\":\"/ai/grid\",\"outputGetter\":getOutput},\"autoClose\":true,\"aiAssistantWindow\":{\"title\":\"Assistant\",\"width\":\"400px\"},\"aiAssistant\":{\"speechToText\":true}}", html);
        }
    
        [Fact]
        public async Task Toolbar_tag_with_overflow_and_inactive_tools_writes_the_object_form_the_helper_writes()
        {
            var viewContext = TagHelperRunner.NewViewContext();
            var html = await Tag(
                new GridTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Name = "grid" }, "kendo-grid",
                Tag(new GridToolbarTagHelper { ShowInactiveTools = true }, "toolbar",
                    Tag(new GridToolbarButtonTagHelper { Name = "create" }, "toolbar-button"),
                    Tag(new ToolBarOverflowSettingsTagHelper { Mode = ToolBarOverflowMode.Scroll }, "overflow"))).Run();
            // The same toolbar built with the HTML helper, so the two forms can be compared.
            var helper = ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().Grid<object>().Name("grid")
                .Toolbar(t => t.Items(i => i.Create()).Overflow(o => o.Mode(ToolBarOverflowMode.Scroll)).ShowInactiveTools(true)).ToHtmlString();

            // With overflow or ShowInactiveTools set, the toolbar is written as an object with
            // items, overflow and showInactiveTools instead of a bare array.
            Assert.Contains("\"toolbar\":{\"items\":[{\"name\":\"create\"}],\"overflow\":{\"mode\":\"scroll\"},\"showInactiveTools\":true}", html);
            // The helper's Create() also writes a default button text, "Add new record", which the
            // tag's create button does not.
            Assert.Contains("\"toolbar\":{\"items\":[{\"name\":\"create\",\"text\":\"Add new record\"}],\"overflow\":{\"mode\":\"scroll\"},\"showInactiveTools\":true}", helper);
        }
    
        [Fact]
        public async Task Toolbar_tag_template_id_writes_the_template_read_from_the_page()
        {
            var html = await Tag(
                new GridTagHelper(new KendoHtmlGenerator()) { ViewContext = TagHelperRunner.NewViewContext(), Name = "grid" }, "kendo-grid",
                Tag(new GridToolbarTagHelper { ClientTemplateId = "bar" }, "toolbar")).Run();
            // A second tree checks a toolbar button that carries an inline template instead of a
            // template id.
            var button = await Tag(
                new GridTagHelper(new KendoHtmlGenerator()) { ViewContext = TagHelperRunner.NewViewContext(), Name = "grid" }, "kendo-grid",
                Tag(new GridToolbarTagHelper(), "toolbar", Tag(new GridToolbarButtonTagHelper { Template = "Hello" }, "toolbar-button"))).Run();

            // ClientTemplateId replaces the whole toolbar with a kendo.template call over the
            // markup of the element with id "bar".
            Assert.Contains("\"toolbar\":kendo.template(jQuery('#bar').html())", html);
            // An inline button template stays a quoted string inside the usual toolbar array.
            Assert.Contains("\"toolbar\":[{\"template\":\"Hello\"}]", button);
        }
    }
}
