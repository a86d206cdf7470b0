/*
 * Tests that the file manager HTML helper and its tag helper write a div whose id is the component
 * name, plus a kendoFileManager init script. The script's JSON options carry only the groups that
 * were set. Builder tests start from NewBuilder, which takes a helper from the program shared with
 * TaskBoardTests. Tag tests build a FileManagerTagHelper from that program's services and a fresh
 * view context, then render it with child tags through TaskBoardTests.Render. Most checks match
 * substrings, so the key order inside each group is part of what is tested.
 */
using System.Threading.Tasks;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Xunit;

namespace Tests
{
    public class FileManagerTests
    {
        /// <summary>
        /// The fixed name "files" becomes both the div id and the "#files" jQuery selector that
        /// every assertion below expects.
        /// </summary>
        private static FileManagerBuilder NewBuilder()
        {
            return ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().FileManager().Name("files");
        }

        [Fact]
        public void File_manager_renders_its_div_and_script_with_toolbar_views_dialogs_and_texts()
        {
            var html = NewBuilder()
                .UploadUrl("/Files/Upload")
                .Toolbar(t => { t.Add("createFolder"); t.Add().Type("separator"); })
                .Views(v => v.Grid(g => g.Columns(c => c.Add().Field("name").Title("Name").Width(200))))
                .Dialogs(d => d.MoveConfirm(m => m.Title("Move").Actions(a => a.Add().Text("OK").Action("onMove").Primary(true))))
                .Messages(m => m.Toolbar(t => t.CreateFolder("New folder")).Dialogs(d => d.DeleteConfirm(c => c.OkText("Yes"))))
                .ToHtmlString();

            // The helper writes an empty dataSource object first even though none was configured,
            // and uploadUrl follows it directly.
            Assert.StartsWith("<div id=\"files\"></div><script>kendo.syncReady(function(){jQuery(\"#files\").kendoFileManager({\"dataSource\":{},\"uploadUrl\":\"/Files/Upload\",", html);
            Assert.Contains("\"toolbar\":{\"items\":[{\"name\":\"createFolder\"},{\"type\":\"separator\"}]}", html);
            Assert.Contains("\"views\":{\"grid\":{\"columns\":[{\"field\":\"name\",\"title\":\"Name\",\"width\":200}]}}", html);
            // The action's text is quoted but its Action value, onMove, is written bare, so the
            // client reads it as a function reference rather than a string.
            Assert.Contains("\"dialogs\":{\"moveConfirm\":{\"title\":\"Move\",\"actions\":[{\"text\":\"OK\",\"action\":onMove,\"primary\":true}]}}", html);
            Assert.Contains("\"messages\":{\"toolbar\":{\"createFolder\":\"New folder\"},\"dialogs\":{\"deleteConfirm\":{\"okText\":\"Yes\"}}}", html);
        }

        [Fact]
        public void Groups_with_nothing_set_are_left_out()
        {
            // With nothing configured, only the empty dataSource remains; toolbar, views, dialogs
            // and messages are all omitted.
            Assert.Contains("kendoFileManager({\"dataSource\":{}})", NewBuilder().ToHtmlString());
        }

        [Fact]
        public async Task File_manager_tag_renders_its_div_and_script_with_its_children()
        {
            // InitialView is set on the parent tag, while views and messages come from child tags
            // passed through TaskBoardTests.T.
            var tagHelper = new FileManagerTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "files", InitialView = "grid" };

            var html = await TaskBoardTests.Render(tagHelper, "kendo-filemanager",
                TaskBoardTests.T(new FileManagerViewsSettingsTagHelper(),
                    TaskBoardTests.T(new FileManagerViewsListSettingsTagHelper { TemplateHandler = "itemTemplate" })),
                TaskBoardTests.T(new FileManagerMessagesSettingsTagHelper(),
                    TaskBoardTests.T(new FileManagerMessagesToolbarSettingsTagHelper { Upload = "Send" })));

            // Unlike the builder, the tag writes no empty dataSource; TemplateHandler comes out as
            // the bare name itemTemplate.
            Assert.Equal(
                "<div id=\"files\"></div><script>kendo.syncReady(function(){jQuery(\"#files\").kendoFileManager({" +
                "\"initialView\":\"grid\",\"views\":{\"list\":{\"template\":itemTemplate}},\"messages\":{\"toolbar\":{\"upload\":\"Send\"}}});});</script>",
                html);
        }

        [Fact]
        public async Task File_manager_toolbar_tag_switched_off_sends_false()
        {
            var tagHelper = new FileManagerTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "files" };

            var html = await TaskBoardTests.Render(tagHelper, "kendo-filemanager", TaskBoardTests.T(new FileManagerToolbarSettingsTagHelper { Enabled = false }));

            // Switching the toolbar tag off with Enabled = false writes the toolbar as the literal
            // false instead of an object.
            Assert.Contains("kendoFileManager({\"toolbar\":false})", html);
        }

        [Fact]
        public void Context_menu_and_breadcrumb_write_their_items_and_icons()
        {
            var html = NewBuilder()
                .ContextMenu(c => c.Items(i => { i.Add().Name("rename"); i.Add().Text("Zip").Command("ZipCommand").IconSettings(s => s.Name("file-zip").Variant(IconVariant.Solid)); }))
                .Breadcrumb(b => b.RootIcon(r => r.Name("home")))
                .ToHtmlString();

            Assert.Contains("\"breadcrumb\":{\"rootIcon\":{\"name\":\"home\"}}", html);
            // An item with only a name holds just that key; IconSettings is written under "icon",
            // with IconVariant.Solid lowercased to "solid".
            Assert.Contains("\"contextMenu\":{\"items\":[{\"name\":\"rename\"},{\"text\":\"Zip\",\"command\":\"ZipCommand\",\"icon\":{\"name\":\"file-zip\",\"variant\":\"solid\"}}]}", html);
        }
    }
}
