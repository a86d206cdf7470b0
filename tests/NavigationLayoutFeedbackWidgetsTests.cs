using System;
using System.Collections.Generic;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Buttons, navigation, layout and feedback widgets through their builders: the element and the
    /// initialization script each renders, and the rules of their settings.
    /// </summary>
    public class NavigationLayoutFeedbackWidgetsTests
    {
        private static ViewContext NewViewContext()
        {
            return new ViewContext
            {
                HttpContext = new DefaultHttpContext(),
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        private static readonly IJavaScriptInitializer Initializer = new JavaScriptInitializer();
        private static readonly IUrlGenerator Urls = new UrlGenerator();

        private static string Script(string id, string widget, string options)
        {
            return "<script>kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        public static IEnumerable<object[]> Widgets()
        {
            yield return W("Button", vc => new ButtonBuilder(new Button(vc, Initializer)).Name("b").Content("Save").Icon("save").Badge(b => b.Text("3")).ToHtmlString(),
                "<button id=\"b\" type=\"button\">Save</button>", "{\"icon\":\"save\",\"badge\":{\"text\":\"3\"}}");
            yield return W("ButtonGroup", vc => new ButtonGroupBuilder(new ButtonGroup(vc, Initializer)).Name("g").Items(i => { i.Add().Text("A"); i.Add().Text("B").Selected(true); }).ToHtmlString(),
                "<div data-role=\"buttongroup\" class=\"k-button-group\" id=\"g\"></div>", "{\"items\":[{\"text\":\"A\"},{\"text\":\"B\",\"selected\":true}]}");
            yield return W("ToggleButton", vc => new ToggleButtonBuilder(new ToggleButton(vc, Initializer, Urls)).Name("t").Content("On").Selected(true).ToHtmlString(),
                "<button data-role=\"togglebutton\" id=\"t\">On</button>", "{\"selected\":true}");
            yield return W("DropDownButton", vc => new DropDownButtonBuilder(new DropDownButton(vc, Initializer, Urls)).Name("d").Text("More").Items(i => i.Add().Text("One")).ToHtmlString(),
                "<button data-role=\"dropdownbutton\" id=\"d\">More</button>", "{\"items\":[{\"text\":\"One\"}]}");
            yield return W("SplitButton", vc => new SplitButtonBuilder(new SplitButton(vc, Initializer, Urls)).Name("s").Text("Go").Items(i => i.Add().Text("Now")).ToHtmlString(),
                null, "{\"items\":[{\"text\":\"Now\"}]}");
            yield return W("FloatingActionButton", vc => new FloatingActionButtonBuilder(new FloatingActionButton(vc, Initializer, Urls)).Name("f").Icon("plus").ToHtmlString(),
                null, "{\"icon\":\"plus\"}");
            yield return W("Menu", vc => new MenuBuilder(new Menu(vc, Initializer, Urls, new NavigationItemAuthorization())).Name("m").Items(i => i.Add().Text("File").Items(c => c.Add().Text("Open").Url("/open"))).ToHtmlString(),
                "<ul id=\"m\"></ul>", "{\"dataSource\":[{\"text\":\"File\",\"items\":[{\"text\":\"Open\",\"url\":\"/open\"}]}]}");
            yield return W("ContextMenu", vc => new ContextMenuBuilder(new ContextMenu(vc, Initializer, Urls, new NavigationItemAuthorization())).Name("c").Target("#area").Items(i => i.Add().Text("Copy")).ToHtmlString(),
                "<ul id=\"c\"></ul>", "{\"target\":\"#area\",\"dataSource\":[{\"text\":\"Copy\"}]}");
            yield return W("PanelBar", vc => new PanelBarBuilder(new PanelBar(vc, Initializer, Urls, new NavigationItemAuthorization())).Name("p").Items(i => i.Add().Text("One").Expanded(true).Content("<b>1</b>")).ToHtmlString(),
                "<ul id=\"p\"></ul>", "{\"dataSource\":[{\"text\":\"One\",\"expanded\":true,\"content\":\"<b>1<\\/b>\"}]}");
            yield return W("TreeView", vc => new TreeViewBuilder(new TreeView(vc, Initializer, Urls, new NavigationItemAuthorization())).Name("tv").Checkboxes(true).Items(i => i.Add().Text("Root").Items(c => c.Add().Text("Leaf").Checked(true))).ToHtmlString(),
                "<div id=\"tv\"></div>", "{\"checkboxes\":true,\"dataSource\":[{\"text\":\"Root\",\"items\":[{\"text\":\"Leaf\",\"checked\":true}]}]}");
            yield return W("TabStrip", vc => new TabStripBuilder(new TabStrip(vc, Initializer, Urls, new NavigationItemAuthorization())).Name("ts").Items(i => { i.Add().Text("A").Selected(true).Content("first"); i.Add().Text("B").LoadContentFrom("/b"); }).ToHtmlString(),
                "<div id=\"ts\"><ul><li class=\"k-active\">A</li><li>B</li></ul><div>first</div><div></div></div>", "{\"contentUrls\":[null,\"/b\"]}");
            yield return W("Drawer", vc => new DrawerBuilder(new Drawer(vc, Initializer, Urls)).Name("dr").Mode("push").Items(i => i.Add().Text("Home").Icon("home")).Content("<p>x</p>").ToHtmlString(),
                "<div data-role=\"drawer\" id=\"dr\"><p>x</p></div>", "{\"mode\":\"push\",\"items\":[{\"text\":\"Home\",\"icon\":\"home\"}]}");
            yield return W("ToolBar", vc => new ToolBarBuilder(new ToolBar(vc, Initializer, Urls)).Name("tb").Items(i => { i.Add().Type(CommandType.Button).Text("Bold"); i.Add().Type(CommandType.SplitButton).Text("Paste").MenuButtons(m => m.Add().Text("Plain")); }).ToHtmlString(),
                "<div id=\"tb\"></div>", "{\"items\":[{\"type\":\"button\",\"text\":\"Bold\"},{\"type\":\"splitButton\",\"text\":\"Paste\",\"menuButtons\":[{\"text\":\"Plain\"}]}]}");
            yield return W("Breadcrumb", vc => new BreadcrumbBuilder(new Breadcrumb(vc, Initializer, Urls)).Name("bc").Items(i => i.Add().Text("Home").Href("/")).ToHtmlString(),
                "<nav data-role=\"breadcrumb\" id=\"bc\"></nav>", "{\"items\":[{\"href\":\"/\",\"text\":\"Home\"}]}");
            yield return W("Window", vc => new WindowBuilder(new Window(vc, Urls, Initializer)).Name("w").Title("Hi").Content("<p>c</p>").Modal(true).ToHtmlString(),
                "<div id=\"w\"><p>c</p></div>", "{\"title\":\"Hi\",\"modal\":true}");
            yield return W("Dialog", vc => new DialogBuilder(new Dialog(vc, Initializer, Urls)).Name("dl").Title("Sure?").Actions(a => a.Add().Text("OK").Primary(true)).Modal(false).ToHtmlString(),
                "<div id=\"dl\"></div>", "{\"title\":\"Sure?\",\"actions\":[{\"text\":\"OK\",\"primary\":true}],\"modal\":false}");
            yield return W("Tooltip", vc => new TooltipBuilder(new Tooltip(vc, Initializer, vc.ViewData)).Name("tt").For("#area").Filter("a").Position("top").ToHtmlString(),
                "", "{\"filter\":\"a\",\"position\":\"top\"}");
            yield return W("ProgressBar", vc => new ProgressBarBuilder(new ProgressBar(vc, Initializer)).Name("pb").Value(40).ToHtmlString(),
                "<div id=\"pb\"></div>", "{\"value\":40}");
            yield return W("Badge", vc => new BadgeBuilder(new Badge(vc, Initializer, Urls)).Name("bd").Text("9").ThemeColor(BadgeColor.Error).ToHtmlString(),
                "<span id=\"bd\"></span>", "{\"text\":\"9\",\"themeColor\":\"error\"}");
            yield return W("Splitter", vc => new SplitterBuilder(new Splitter(vc, Initializer)).Name("sp").Panes(p => { p.Add().Size("30%").Content("L"); p.Add().Content("R"); }).ToHtmlString(),
                "<div id=\"sp\"><div>L</div><div>R</div></div>", "{\"panes\":[{\"size\":\"30%\"},{}]}");
        }

        private static object[] W(string widget, Func<ViewContext, string> render, string element, string options)
        {
            return new object[] { widget, render, element, options };
        }

        [Theory]
        [MemberData(nameof(Widgets))]
        public void Widget_renders_its_element_and_initialization_script(string widget, Func<ViewContext, string> render, string element, string options)
        {
            var html = render(NewViewContext());

            var script = html.Substring(html.IndexOf("<script>", StringComparison.Ordinal));
            Assert.Equal("kendo" + widget, script.Substring(script.IndexOf(".kendo", StringComparison.Ordinal) + 1, ("kendo" + widget).Length));
            Assert.EndsWith("(" + options + ");});</script>", html);
            if (element != null)
            {
                Assert.StartsWith(element + "<script>", html);
            }
        }

        private static string Options(string html)
        {
            var start = html.IndexOf("(", html.IndexOf(".kendo", StringComparison.Ordinal), StringComparison.Ordinal) + 1;
            return html.Substring(start, html.LastIndexOf(");});", StringComparison.Ordinal) - start);
        }

        private static Menu NewMenu()
        {
            return new Menu(NewViewContext(), Initializer, Urls, new NavigationItemAuthorization());
        }

        [Fact]
        public void Hidden_items_are_left_out_and_HideParent_drops_a_parent_with_no_shown_children()
        {
            Func<bool, string> render = hideParent => Options(new MenuBuilder(NewMenu()).Name("m")
                .SecurityTrimming(s => s.HideParent(hideParent))
                .Items(i =>
                {
                    i.Add().Text("Shown");
                    i.Add().Text("Gone").Visible(false);
                    i.Add().Text("Parent").Items(c => c.Add().Text("Child").Visible(false));
                }).ToHtmlString());

            Assert.Equal("{\"dataSource\":[{\"text\":\"Shown\"},{\"text\":\"Parent\"}]}", render(false));
            Assert.Equal("{\"dataSource\":[{\"text\":\"Shown\"}]}", render(true));
        }

        [Fact]
        public void Unset_options_and_defaults_are_left_out()
        {
            Assert.Equal("{}", Options(new ButtonBuilder(new Button(NewViewContext(), Initializer)).Name("b").ToHtmlString()));
            Assert.Equal("{}", Options(new TabStripBuilder(new TabStrip(NewViewContext(), Initializer, Urls, new NavigationItemAuthorization())).Name("t").ToHtmlString()));
            Assert.Equal("{\"scrollable\":{\"enabled\":false}}", Options(new TabStripBuilder(new TabStrip(NewViewContext(), Initializer, Urls, new NavigationItemAuthorization())).Name("t").Scrollable(false).ToHtmlString()));
            Assert.Equal("{\"dataSource\":[{\"text\":\"A\",\"encoded\":false,\"enabled\":false,\"selected\":true}]}",
                Options(new MenuBuilder(NewMenu()).Name("m").Items(i => i.Add().Text("A").Encoded(false).Enabled(false).Selected(true)).ToHtmlString()));
        }

        [Fact]
        public void Window_modal_is_true_false_or_its_settings()
        {
            Func<Func<WindowBuilder, WindowBuilder>, string> render = set => Options(set(new WindowBuilder(new Window(NewViewContext(), Urls, Initializer)).Name("w")).ToHtmlString());

            Assert.Equal("{\"modal\":true}", render(w => w.Modal(true)));
            Assert.Equal("{\"modal\":false}", render(w => w.Modal(false)));
            Assert.Equal("{\"modal\":{\"preventScroll\":true}}", render(w => w.Modal(m => m.PreventScroll(true))));
        }

        [Fact]
        public void Template_id_wins_over_handler_and_inline_template_and_events_are_written_as_handlers()
        {
            var badge = Options(new BadgeBuilder(new Badge(NewViewContext(), Initializer, Urls)).Name("b")
                .Template("#= x #").TemplateHandler("tpl").TemplateId("badge-tpl").ToHtmlString());
            Assert.Equal("{\"template\":jQuery('#badge-tpl').html()}", badge);

            var drawer = Options(new DrawerBuilder(new Drawer(NewViewContext(), Initializer, Urls)).Name("d")
                .Events(e => e.Hide("onHide")).ToHtmlString());
            Assert.Equal("{\"hide\":onHide}", drawer);
        }

        [Fact]
        public void Nested_items_keep_their_order_and_levels()
        {
            var tree = Options(new TreeViewBuilder(new TreeView(NewViewContext(), Initializer, Urls, new NavigationItemAuthorization())).Name("t")
                .Items(i =>
                {
                    i.Add().Text("1").Expanded(true).Items(c =>
                    {
                        c.Add().Text("1.1");
                        c.Add().Text("1.2").Items(g => g.Add().Text("1.2.1"));
                    });
                    i.Add().Text("2");
                }).ToHtmlString());

            Assert.Equal("{\"dataSource\":[{\"text\":\"1\",\"expanded\":true,\"items\":[{\"text\":\"1.1\"},{\"text\":\"1.2\",\"items\":[{\"text\":\"1.2.1\"}]}]},{\"text\":\"2\"}]}", tree);
        }
    }
}
