/*
 * Tests the task board through the fluent TaskBoard<Card> builder and through its tag helpers, and
 * holds the ProgramFactory instance that TreeListTests also uses. NewViewContext gives each tag
 * helper test a request scoped to the program's services. Render runs a parent tag helper over a
 * tree of child helpers, but unlike TagHelperRunner it discards every child's output and returns
 * only what the parent writes, which fits children that only pass settings to the parent through
 * the shared items.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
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
    public class TaskBoardTests
    {
        /// <summary>
        /// Card's two string properties appear in the bound data JSON under their C# names, Title
        /// and Status.
        /// </summary>
        public class Card
        {
            public string Title { get; set; }

            public string Status { get; set; }
        }

        /// <summary>
        /// One ProgramFactory is created for the type and shared by every test here and by
        /// TreeListTests.
        /// </summary>
        internal static readonly ProgramFactory Program = new ProgramFactory();

        /// <summary>
        /// A view context of a request to the program, its services the program's own.
        /// </summary>
        internal static ViewContext NewViewContext()
        {
            // Each call opens a new DI scope from the program, so scoped services are fresh for
            // each view context.
            var httpContext = new DefaultHttpContext { RequestServices = Program.Services.CreateScope().ServiceProvider };
            // The program's IHttpContextAccessor is pointed at this context, so services that read
            // the accessor later see this request.
            httpContext.RequestServices.GetRequiredService<IHttpContextAccessor>().HttpContext = httpContext;

            return new ViewContext
            {
                HttpContext = httpContext,
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        /// <summary>
        /// A service of the program, as a view of it gets it.
        /// </summary>
        internal static T Service<T>()
        {
            // Resolved from the program's root provider, not from a request scope like the one
            // NewViewContext makes.
            return Program.Services.GetRequiredService<T>();
        }

        /// <summary>
        /// A child tag and its own children.
        /// </summary>
        internal class Tag
        {
            public TagHelper Helper;

            public Tag[] Children;
        }

        /// <summary>
        /// With no children, params yields an empty array, so Children is never null for tags built
        /// through T.
        /// </summary>
        internal static Tag T(TagHelper helper, params Tag[] children)
        {
            return new Tag { Helper = helper, Children = children };
        }

        /// <summary>
        /// Runs a tag helper the way Razor does: Init, then ProcessAsync, each child running inside
        /// its parent's child content with a copy of the parent's items.
        /// </summary>
        internal static Task<string> Render(TagHelper parent, string tagName, params TagHelper[] children)
        {
            // Wraps each plain helper as a childless Tag so this overload feeds the tree-walking
            // one.
            return Render(parent, tagName, children.Select(c => T(c)).ToArray());
        }

        internal static async Task<string> Render(TagHelper parent, string tagName, params Tag[] children)
        {
            var items = new Dictionary<object, object>();
            // The parent's unique id is the fixed string parent, and neither context nor output
            // gets any attributes.
            var context = new TagHelperContext(tagName, new TagHelperAttributeList(), items, "parent");
            parent.Init(context);

            // Razor runs the child content once and hands out the cached result afterwards.
            Task run = null;
            // The content handed back is always empty, so only what the parent writes itself
            // reaches the result; children matter only for what they do to the shared items.
            var output = new TagHelperOutput(tagName, new TagHelperAttributeList(), async (useCached, encoder) =>
            {
                // run caches the task, so a second request for child content awaits the same run
                // instead of starting the children again.
                await (run ??= RunChildren(children, items));
                return new DefaultTagHelperContent();
            });

            await parent.ProcessAsync(context, output);

            using var writer = new StringWriter();
            output.WriteTo(writer, HtmlEncoder.Default);
            return writer.ToString();
        }

        private static async Task RunChildren(Tag[] children, IDictionary<object, object> parentItems)
        {
            foreach (var child in children)
            {
                // Each child gets its own shallow copy of the inherited items, so siblings do not
                // see entries one another add, but all share the objects the parent placed there.
                var items = new Dictionary<object, object>(parentItems);
                // Every child gets the tag name and unique id child, so a helper that checks its
                // own tag name sees child rather than its real element name.
                var childContext = new TagHelperContext("child", new TagHelperAttributeList(), items, "child");
                Task run = null;
                var childOutput = new TagHelperOutput("child", new TagHelperAttributeList(), async (c, e) =>
                {
                    await (run ??= RunChildren(child.Children, items));
                    return new DefaultTagHelperContent();
                });
                // Init runs before ProcessAsync, and grandchildren run only if the helper asks for
                // its child content.
                child.Helper.Init(childContext);
                await child.Helper.ProcessAsync(childContext, childOutput);
            }
        }

        private static TaskBoardBuilder<Card, object> NewBuilder()
        {
            // Every builder test starts from the program's HtmlHelper with the name board, which
            // becomes the div id and the jQuery selector.
            return ProgramFactory.HtmlHelper(Program).Kendo().TaskBoard<Card>().Name("board");
        }

        [Fact]
        public void Task_board_renders_its_div_and_script_with_cards_columns_and_toolbar()
        {
            var html = NewBuilder()
                .DataSource(d => d.BindTo(new[] { new Card { Title = "Write", Status = "todo" } }))
                .Columns(c => c.Add().Text("To do").Status("todo"))
                .Toolbar(t => t.Items(i => i.Add().Name("addColumn")).Overflow(o => o.Mode(ToolBarOverflowMode.Scroll)))
                .ToHtmlString();

            // The builder writes data-role before id, and both the bound cards and the columns
            // become objects wrapping a data array, with C# property names such as Title and Text.
            Assert.Equal(
                "<div data-role=\"taskboard\" id=\"board\"></div>" +
                "<script>kendo.syncReady(function(){jQuery(\"#board\").kendoTaskBoard({" +
                "\"dataSource\":{\"data\":[{\"Title\":\"Write\",\"Status\":\"todo\"}]}," +
                "\"columns\":{\"data\":[{\"Text\":\"To do\",\"Status\":\"todo\"}]}," +
                "\"toolbar\":{\"items\":[{\"name\":\"addColumn\"}],\"overflow\":{\"mode\":\"scroll\"}}});});</script>",
                html);
        }

        [Fact]
        public void Settings_left_unset_are_not_written()
        {
            var html = NewBuilder().ToHtmlString();

            // Because the match ends with the closing parenthesis, the options object holds only
            // the empty dataSource and columns entries.
            Assert.Contains("kendoTaskBoard({\"dataSource\":{},\"columns\":{}})", html);
        }

        [Fact]
        public void Card_menu_preview_pane_and_resources_are_written_as_set()
        {
            var html = NewBuilder()
                .CardMenu(m => m.Add().Name("edit").Text("Edit").Icon(i => i.Name("pencil")))
                .PreviewPane(p => p.TemplateId("details"))
                .Resource("owner", r => { r.Title = "Owner"; r.DataSource.Data = new[] { "Ann" }; })
                .ToHtmlString();

            Assert.Contains("\"cardMenu\":[{\"name\":\"edit\",\"text\":\"Edit\",\"icon\":{\"name\":\"pencil\"}}]", html);
            // TemplateId becomes an unquoted script expression that reads the template element's
            // HTML with jQuery.
            Assert.Contains("\"previewPane\":{\"template\":jQuery('#details').html()}", html);
            // The name given to Resource is written as field, and the array set on DataSource.Data
            // is written directly as dataSource.
            Assert.Contains("\"resources\":[{\"dataSource\":[\"Ann\"],\"field\":\"owner\",\"title\":\"Owner\"}]", html);
        }

        [Fact]
        public async Task Task_board_tag_renders_its_div_and_script_with_its_children()
        {
            // BindColumnsTo takes anonymous objects whose lowercase property names pass into the
            // columns array as written.
            var tagHelper = new TaskBoardTagHelper(Service<IKendoHtmlGenerator>())
            {
                ViewContext = NewViewContext(),
                Name = "board",
                BindColumnsTo = new[] { new { text = "To do", status = "todo" } },
                DataStatusField = "state",
                OnChange = "onChange"
            };
            // HeaderTemplate is a string, and the script escapes the slash of its closing tag as
            // <\/b>.
            var editable = new TaskBoardEditableSettingsTagHelper { HeaderTemplate = "<b>Edit</b>" };

            var html = await Render(tagHelper, "kendo-taskboard", editable);

            // The tag helper writes id before data-role, the reverse of the builder, and its
            // options begin with the change handler, left unquoted.
            Assert.Equal(
                "<div id=\"board\" data-role=\"taskboard\"></div>" +
                "<script>kendo.syncReady(function(){jQuery(\"#board\").kendoTaskBoard({\"change\":onChange," +
                "\"columns\":[{\"text\":\"To do\",\"status\":\"todo\"}],\"dataStatusField\":\"state\"," +
                "\"editable\":{\"headerTemplate\":\"<b>Edit<\\/b>\"}});});</script>",
                html);
        }

        [Fact]
        public void Column_settings_write_their_header_buttons()
        {
            var html = NewBuilder()
                .ColumnSettings(c => c.Width(300).Buttons(b => b.Add().Name("addCard")))
                .ToHtmlString();

            // buttons is written before width even though Width was called first.
            Assert.Contains("\"columnSettings\":{\"buttons\":[{\"name\":\"addCard\"}],\"width\":300}", html);
        }

        [Fact]
        public async Task Card_menu_and_column_buttons_take_their_icon_children_unless_an_icon_is_named()
        {
            var tagHelper = new TaskBoardTagHelper(Service<IKendoHtmlGenerator>()) { ViewContext = NewViewContext(), Name = "board" };

            // The edit item has only an icon child, while the delete item also sets Icon; the
            // column buttons pass up through two wrapper tags to reach the column settings.
            var html = await Render(tagHelper, "kendo-taskboard",
                T(new TaskBoardCardMenuItemsTagHelper(),
                    T(new TaskBoardCardMenuTagHelper { Name = "edit" }, T(new TaskBoardCardMenuIconSettingsTagHelper { Name = "pencil" })),
                    T(new TaskBoardCardMenuTagHelper { Name = "delete", Icon = "trash" }, T(new TaskBoardCardMenuIconSettingsTagHelper { Name = "x" }))),
                T(new TaskBoardColumnSettingsTagHelper(),
                    T(new TaskBoardColumnSettingsSettingsButtonsTagHelper(), T(new TaskBoardColumnSettingsSettingsButtonTagHelper { Name = "addCard" }))));

            // edit takes its icon from the child as an object, while delete keeps the plain string
            // trash and its x child is dropped.
            Assert.Contains("\"cardMenu\":[{\"name\":\"edit\",\"icon\":{\"name\":\"pencil\"}},{\"name\":\"delete\",\"icon\":\"trash\"}]", html);
            // The single button reaches columnSettings.buttons from its place two tags below the
            // column-settings tag.
            Assert.Contains("\"columnSettings\":{\"buttons\":[{\"name\":\"addCard\"}]}", html);
        }

        [Fact]
        public async Task Preview_pane_and_toolbar_tags_switched_off_send_false()
        {
            var tagHelper = new TaskBoardTagHelper(Service<IKendoHtmlGenerator>()) { ViewContext = NewViewContext(), Name = "board" };

            // Enabled = false on either settings tag replaces the whole option with the literal
            // false.
            var html = await Render(tagHelper, "kendo-taskboard", T(new TaskBoardPreviewPaneSettingsTagHelper { Enabled = false }), T(new TaskBoardToolbarSettingsTagHelper { Enabled = false }));

            Assert.Contains("\"previewPane\":false,\"toolbar\":false", html);
        }

        [Fact]
        public void Editing_writes_its_buttons_and_form_or_false_when_switched_off()
        {
            var html = NewBuilder()
                .Editable(e => e.Buttons(b => b.Add().Name("saveChanges")).Form(f => f.Layout("grid")))
                .ToHtmlString();

            // The match stops at the opening of form, so it checks only that buttons precedes
            // form, not what the form object holds.
            Assert.Contains("\"editable\":{\"buttons\":[{\"name\":\"saveChanges\"}],\"form\":{", html);
            // Editable(false) writes the option as the literal false.
            Assert.Contains("\"editable\":false", NewBuilder().Editable(false).ToHtmlString());
        }
    }
}
