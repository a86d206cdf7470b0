/*
 * Checks that the ImageEditor, built either fluently from the program's Html.Kendo() or as a tag
 * helper with a toolbar child tag, renders an empty div carrying the editor's id, then a script
 * that calls kendoImageEditor with a JSON options object. The assertions pin which option groups
 * appear, how they nest, and how a switched-off toolbar is written.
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
    public class ImageEditorTests
    {
        /// <summary>
        /// Each test starts from a fresh builder named "editor", so the div id and the jQuery
        /// selector in every assertion are "#editor".
        /// </summary>
        private static ImageEditorBuilder NewBuilder()
        {
            return ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().ImageEditor().Name("editor");
        }

        [Fact]
        public void Image_editor_renders_its_div_and_script_with_image_toolbar_and_texts()
        {
            var html = NewBuilder()
                .ImageUrl("/img/a.png")
                .Height("500px")
                .Toolbar(t => { t.Items.Add(new ImageEditorToolbarSettingsItem { Command = "OpenImageEditorCommand" }); t.Overflow.Mode = ToolBarOverflowMode.Menu; })
                .Messages(m => m.Toolbar.Open = "Load")
                .SaveAs(s => s.FileName = "a.png")
                .ToHtmlString();

            Assert.StartsWith("<div id=\"editor\"></div><script>kendo.syncReady(function(){jQuery(\"#editor\").kendoImageEditor({", html);
            Assert.Contains("\"imageUrl\":\"/img/a.png\",\"height\":\"500px\"", html);
            Assert.Contains("\"messages\":{\"toolbar\":{\"open\":\"Load\"}}", html);
            Assert.Contains("\"saveAs\":{\"fileName\":\"a.png\"}", html);
            // Enum values serialize in lower case, so ToolBarOverflowMode.Menu is written as
            // "menu" inside the overflow object.
            Assert.Contains("\"toolbar\":{\"items\":[{\"command\":\"OpenImageEditorCommand\"}],\"overflow\":{\"mode\":\"menu\"}}", html);
        }

        [Fact]
        public void A_switched_off_toolbar_is_written_as_false_and_unset_groups_are_left_out()
        {
            // Toolbar(false) replaces the whole toolbar object with the literal false. A builder
            // with nothing set still writes an empty pair of braces rather than omitting the
            // argument.
            Assert.Contains("kendoImageEditor({\"toolbar\":false})", NewBuilder().Toolbar(false).ToHtmlString());
            Assert.Contains("kendoImageEditor({})", NewBuilder().ToHtmlString());
        }

        [Fact]
        public async Task Image_editor_tag_renders_its_div_and_script_with_its_children()
        {
            var tagHelper = new ImageEditorTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "editor", ImageUrl = "/img/a.png" };
            // Enabled = false on the toolbar child tag yields the same "toolbar":false as the
            // fluent Toolbar(false), and it follows imageUrl in the output.
            var toolbar = new ImageEditorToolbarSettingsTagHelper { Enabled = false };

            var html = await TaskBoardTests.Render(tagHelper, "kendo-imageeditor", toolbar);

            Assert.Equal(
                "<div id=\"editor\"></div><script>kendo.syncReady(function(){jQuery(\"#editor\").kendoImageEditor(" +
                "{\"imageUrl\":\"/img/a.png\",\"toolbar\":false});});</script>",
                html);
        }
    }
}
