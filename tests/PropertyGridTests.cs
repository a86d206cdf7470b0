/*
 * Builds a property grid for a small Employee model twice: once through the program's Html.Kendo()
 * fluent builder, and once as a hand-assembled tree of tag helpers run by TagHelperRunner. Each
 * test checks the rendered div and the JSON passed to kendoPropertyGrid. The two paths differ in
 * shape: the tag helper adds a name attribute and writes the toolbar as a bare array, while the
 * builder wraps toolbar buttons in an items object.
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
    /// The property grid through the program's Html.Kendo() and through &lt;kendo-propertygrid&gt;.
    /// </summary>
    public class PropertyGridTests
    {
        /// <summary>
        /// Its two properties appear in the model JSON in declaration order, Id then Name.
        /// </summary>
        public class Employee
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void Html_helper_renders_model_items_with_editors_context_menu_toolbar_and_settings()
        {
            var html = ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().PropertyGrid<Employee>()
                .Name("props")
                .Model(new Employee { Id = 7, Name = "Ann" })
                .Items(items =>
                {
                    items.Add().Field("Name").Description("Full name");
                    // Choosing DropDownList writes the editor as a string and moves the widget's
                    // own options into a separate editorOptions object.
                    items.Add().Field("Id").Editor(editor => editor.DropDownList().DataTextField("text"));
                })
                .ContextMenu(menu => menu.Body(body => body.Add().Name("copy").Text("Copy").Command("CopyCommand")))
                .Toolbar(toolbar => { toolbar.Search(); toolbar.Custom().Name("reset").Text("Reset").Click("onReset"); })
                .Groupable(false)
                .Width(400)
                .ToHtmlString();

            Assert.StartsWith("<div data-role=\"propertygrid\" id=\"props\"></div><script>", html);
            Assert.Contains("kendoPropertyGrid({\"model\":{\"Id\":7,\"Name\":\"Ann\"},\"items\":[{\"description\":\"Full name\",\"field\":\"Name\"}," +
                "{\"editor\":\"DropDownList\",\"field\":\"Id\",\"editorOptions\":{\"dataTextField\":\"text\"}}]," +
                "\"contextMenu\":{\"body\":[{\"name\":\"copy\",\"text\":\"Copy\",\"command\":\"CopyCommand\"}]}", html);
            // The custom button's Click value onReset is written unquoted, as a script function
            // reference, while names and texts stay quoted strings.
            Assert.Contains("\"toolbar\":{\"items\":[{\"name\":\"search\"},{\"click\":onReset,\"name\":\"reset\",\"text\":\"Reset\"}]}", html);
            // Groupable(false) is written out as false rather than dropped.
            Assert.Contains("\"groupable\":false,\"width\":400", html);
        }

        [Fact]
        public async Task Tag_helper_renders_nested_items_with_their_editor_columns_context_menu_and_toolbar()
        {
            var viewContext = TagHelperRunner.NewViewContext();
            // Local helper that builds one node of the runner tree. Nesting the calls mirrors the
            // markup nesting, and the outer node's Run result is the html under test.
            TagHelperRunner Tag(TagHelper helper, string tag, params TagHelperRunner[] children) =>
                new TagHelperRunner { Helper = helper, Tag = tag, Children = children };

            // The same view context is given to the grid and to the nested signature tag helper.
            // The signature placed inside the Sign item becomes that item's editor.
            var html = await Tag(new PropertyGridTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Name = "props", Model = new Employee { Id = 7, Name = "Ann" }, Width = 400, OnEdit = "onEdit", OnSave = "onSave" }, "kendo-propertygrid",
                Tag(new PropertyGridItemsTagHelper(), "items",
                    Tag(new PropertyGridItemTagHelper { Field = "Name", TemplateId = "nameTemplate" }, "property-grid-item"),
                    Tag(new PropertyGridItemTagHelper { Field = "Details", Group = "More" }, "property-grid-item",
                        Tag(new PropertyGridNestedItemsTagHelper(), "items",
                            Tag(new PropertyGridItemTagHelper { Field = "Sign" }, "property-grid-item",
                                Tag(new SignatureTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Color = "blue" }, "signature-editor")))),
                    Tag(new PropertyGridItemTagHelper { Field = "Id", Editable = false }, "property-grid-item")),
                Tag(new PropertyGridColumnsSettingsTagHelper(), "columns",
                    Tag(new PropertyGridColumnsFieldColumnSettingsTagHelper { Width = 120 }, "field-column"),
                    Tag(new PropertyGridColumnsValueColumnSettingsTagHelper(), "value-column")),
                Tag(new PropertyGridContextMenuSettingsTagHelper(), "context-menu",
                    Tag(new PropertyGridContextMenuSettingsBodysTagHelper(), "body",
                        Tag(new PropertyGridContextMenuSettingsBodyTagHelper { Name = "copy", Command = "CopyCommand" }, "context-menu-item",
                            Tag(new PropertyGridContextMenuBodyIconSettingsTagHelper { Name = "copy", Variant = IconVariant.Outline }, "icon")))),
                Tag(new PropertyGridToolbarsTagHelper(), "toolbar",
                    Tag(new PropertyGridToolbarTagHelper { Name = "search" }, "property-grid-toolbar-button",
                        Tag(new PropertyGridToolbarIconSettingsTagHelper { Name = "search" }, "icon")))).Run();

            // The tag helper's div carries a name attribute equal to Name, which the builder's div
            // lacks.
            Assert.StartsWith("<div data-role=\"propertygrid\" id=\"props\" name=\"props\"></div>", html);
            // Handler names come first and unquoted, and TemplateId turns into a kendo.template
            // call reading that script element. The Signature tag yields editor Signature with its
            // color in editorOptions, and the empty value-column tag adds nothing under columns.
            // Outline becomes the lowercase variant outline.
            Assert.Contains("kendoPropertyGrid({\"edit\":onEdit,\"save\":onSave,\"model\":{\"Id\":7,\"Name\":\"Ann\"}," +
                "\"items\":[{\"field\":\"Name\",\"template\":kendo.template(jQuery('#nameTemplate').html())}," +
                "{\"field\":\"Details\",\"group\":\"More\",\"items\":[{\"editor\":\"Signature\",\"field\":\"Sign\",\"editorOptions\":{\"color\":\"blue\"}}]}," +
                "{\"field\":\"Id\",\"editable\":false}]," +
                "\"columns\":{\"fieldColumn\":{\"width\":120}}," +
                "\"contextMenu\":{\"body\":[{\"name\":\"copy\",\"icon\":{\"name\":\"copy\",\"variant\":\"outline\"},\"command\":\"CopyCommand\"}]}," +
                "\"toolbar\":[{\"icon\":{\"name\":\"search\"},\"name\":\"search\"}],\"width\":400", html);
        }
    }
}
