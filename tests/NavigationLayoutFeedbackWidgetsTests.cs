/*
 * Checks that widgets built through the program's Html.Kendo() helper write an HTML element
 * followed by an initialization script whose options JSON matches what is expected. One theory
 * runs a table of cases, each a widget name, a render delegate, the expected start of the output
 * and a fragment of the expected options. The facts cover single rules: key order in badges, stack
 * and grid layout markup, tab headers and content requests, hidden and security-trimmed menu
 * items, icon settings, omitted defaults, modal forms, templates, events and nested item order.
 * Most assertions compare the options text that the Options method cuts out of the rendered
 * string.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A controller only signed-in users reach, but for one action (security trimming tests).
    /// </summary>
    [Microsoft.AspNetCore.Authorization.Authorize]
    public class StaffController : Microsoft.AspNetCore.Mvc.Controller
    {
        /// <summary>
        /// Falls under the class-level Authorize, so with trimming enabled the security-trimming
        /// test expects this action's menu item to be left out.
        /// </summary>
        public string Index() => "staff";

        /// <summary>
        /// AllowAnonymous overrides the class-level Authorize, so the menu item for this action
        /// stays in the trimmed menu.
        /// </summary>
        [Microsoft.AspNetCore.Authorization.AllowAnonymous]
        public string Hours() => "9-5";
    }

    /// <summary>
    /// Buttons, navigation, layout and feedback widgets through the program's Html.Kendo(): the
    /// element and the initialization script each renders, and the rules of their settings.
    /// </summary>
    public class NavigationLayoutFeedbackWidgetsTests
    {
        /// <summary>
        /// Builds the factory from the helper that ProgramFactory.HtmlHelper returns for
        /// TaskBoardTests.Program. The security-trimming test makes its own helper instead, because
        /// it needs a host with StaffController added.
        /// </summary>
        private static WidgetFactory Kendo()
        {
            return ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo();
        }

        /// <summary>
        /// Model type for the Timeline case. Its Title property is the field that
        /// DataTitleField("Title") names.
        /// </summary>
        public class Event
        {
            public string Title { get; set; }
        }

        /// <summary>
        /// Yields one row per widget for the theory. The element is checked only as a prefix and
        /// the options only as a substring. The Popover, Tooltip and Sortable rows expect an empty
        /// element, and StartsWith("") always passes, so for those rows only the script call and
        /// the options are checked.
        /// </summary>
        public static IEnumerable<object[]> Widgets()
        {
            // Content and Name go into the markup as the button text and id, and only icon and
            // badge reach the options.
            yield return W("Button", k => k.Button().Name("b").Content("Save").Icon("save").Badge(b => b.Text("3")).ToHtmlString(),
                "<button id=\"b\" type=\"button\">Save</button>", "{\"icon\":\"save\",\"badge\":{\"text\":\"3\"}}");
            yield return W("ButtonGroup", k => k.ButtonGroup().Name("g").Items(i => { i.Add().Text("A").Icon("bold"); i.Add().Text("B").Selected(true).Badge(b => b.Text("1")); }).ToHtmlString(),
                "<div data-role=\"buttongroup\" class=\"k-button-group\" id=\"g\"></div>", "{\"items\":[{\"icon\":\"bold\",\"text\":\"A\"},{\"text\":\"B\",\"selected\":true,\"badge\":{\"text\":\"1\"}}]}");
            yield return W("ToggleButton", k => k.ToggleButton().Name("t").Content("On").Selected(true).Icon("star").ToHtmlString(),
                "<button data-role=\"togglebutton\" id=\"t\">On</button>", "{\"selected\":true,\"icon\":\"star\"}");
            yield return W("DropDownButton", k => k.DropDownButton().Name("d").Text("More").Icon("more").Items(i => i.Add().Text("One")).ToHtmlString(),
                "<button data-role=\"dropdownbutton\" id=\"d\">More</button>", "{\"icon\":\"more\",\"items\":[{\"text\":\"One\"}]}");
            yield return W("SplitButton", k => k.SplitButton().Name("s").Text("Go").Icon("play").Items(i => i.Add().Text("Now")).ToHtmlString(),
                "<button data-role=\"splitbutton\" id=\"s\">Go</button>", "{\"icon\":\"play\",\"items\":[{\"text\":\"Now\"}]}");
            yield return W("FloatingActionButton", k => k.FloatingActionButton().Name("f").Icon("plus").Items(i => i.Add().Label("Add")).ToHtmlString(),
                "<button data-role=\"floatingactionbutton\" id=\"f\"></button>", "{\"icon\":\"plus\",\"items\":[{\"label\":\"Add\"}]}");
            yield return W("Chip", k => k.Chip().Name("c").Label("Tag").Icon("user").Removable(true).ToHtmlString(),
                "<div data-role=\"chip\" id=\"c\"></div>", "{\"icon\":\"user\",\"label\":\"Tag\",\"removable\":true}");
            yield return W("ChipList", k => k.ChipList().Name("cl").Items(i => i.Add().Label("A").Icon("user")).ToHtmlString(),
                "<div data-role=\"chiplist\" id=\"cl\"></div>", "{\"items\":[{\"icon\":\"user\",\"label\":\"A\"}]}");
            yield return W("SegmentedControl", k => k.SegmentedControl().Name("sc").Items(i => { i.Add().Text("Day").Value("d"); i.Add().Text("Week").Value("w").Icon("calendar"); }).SelectedValue("w").ToHtmlString(),
                "<div data-role=\"segmentedcontrol\" id=\"sc\"></div>", "{\"items\":[{\"text\":\"Day\",\"value\":\"d\"},{\"icon\":\"calendar\",\"text\":\"Week\",\"value\":\"w\"}],\"selectedValue\":\"w\"}");
            // Menu items are written under "dataSource" rather than "items", as they are for
            // ContextMenu, PanelBar and TreeView below.
            yield return W("Menu", k => k.Menu().Name("m").Items(i => i.Add().Text("File").Items(c => c.Add().Text("Open").Url("/open"))).ToHtmlString(),
                "<ul id=\"m\"></ul>", "{\"dataSource\":[{\"text\":\"File\",\"items\":[{\"text\":\"Open\",\"url\":\"/open\"}]}]}");
            yield return W("ContextMenu", k => k.ContextMenu().Name("c").Target("#area").Items(i => i.Add().Text("Copy")).ToHtmlString(),
                "<ul id=\"c\"></ul>", "{\"target\":\"#area\",\"dataSource\":[{\"text\":\"Copy\"}]}");
            // The expected JSON writes "</b>" as "<\/b>", so the closing tag cannot end the
            // surrounding script element early.
            yield return W("PanelBar", k => k.PanelBar().Name("p").Items(i => i.Add().Text("One").Expanded(true).Content("<b>1</b>")).ToHtmlString(),
                "<ul id=\"p\"></ul>", "{\"dataSource\":[{\"text\":\"One\",\"expanded\":true,\"content\":\"<b>1<\\/b>\"}]}");
            yield return W("TreeView", k => k.TreeView().Name("tv").Checkboxes(true).Items(i => i.Add().Text("Root").Items(c => c.Add().Text("Leaf").Checked(true))).ToHtmlString(),
                "<div id=\"tv\"></div>", "{\"checkboxes\":true,\"dataSource\":[{\"text\":\"Root\",\"items\":[{\"text\":\"Leaf\",\"checked\":true}]}]}");
            // Tab headers and content panes are rendered in the markup, so the options hold only
            // contentUrls. That array is aligned by tab index, with null for the tab that has no
            // LoadContentFrom.
            yield return W("TabStrip", k => k.TabStrip().Name("ts").Items(i => { i.Add().Text("A").Selected(true).Content("first"); i.Add().Text("B").LoadContentFrom("/b"); }).ToHtmlString(),
                "<div id=\"ts\"><ul><li class=\"k-active\">A</li><li>B</li></ul><div>first</div><div></div></div>", "{\"contentUrls\":[null,\"/b\"]}");
            yield return W("Drawer", k => k.Drawer().Name("dr").Mode("push").Items(i => i.Add().Text("Home").Icon("home")).Content("<p>x</p>").ToHtmlString(),
                "<div data-role=\"drawer\" id=\"dr\"><p>x</p></div>", "{\"mode\":\"push\",\"items\":[{\"text\":\"Home\",\"icon\":\"home\"}]}");
            yield return W("ToolBar", k => k.ToolBar().Name("tb").Items(i => { i.Add().Type(CommandType.Button).Text("Bold").Icon("bold"); i.Add().Type(CommandType.SplitButton).Text("Paste").MenuButtons(m => m.Add().Text("Plain")); }).ToHtmlString(),
                "<div id=\"tb\"></div>", "{\"items\":[{\"type\":\"button\",\"text\":\"Bold\",\"icon\":\"bold\"},{\"type\":\"splitButton\",\"text\":\"Paste\",\"menuButtons\":[{\"text\":\"Plain\"}]}]}");
            yield return W("FloatingToolBar", k => k.FloatingToolBar().Name("ft").Items(i => i.Add().Type(CommandType.Button).Text("Cut")).ToHtmlString(),
                "<div data-role=\"floatingtoolbar\" id=\"ft\"></div>", "{\"items\":[{\"type\":\"button\",\"text\":\"Cut\"}]}");
            yield return W("ActionSheet", k => k.ActionSheet().Name("as").Title("Pick").Items(i => i.Add().Text("Edit").Icon("pencil")).ToHtmlString(),
                "<div id=\"as\"></div>", "{\"title\":\"Pick\",\"items\":[{\"text\":\"Edit\",\"icon\":\"pencil\"}]}");
            yield return W("AppBar", k => k.AppBar().Name("ab").Items(i => i.Add().Type(AppBarItemType.Spacer).Width("8")).ToHtmlString(),
                "<div data-role=\"appbar\" id=\"ab\"></div>", "{\"items\":[{\"type\":\"spacer\",\"width\":\"8\"}]}");
            yield return W("BottomNavigation", k => k.BottomNavigation().Name("bn").Items(i => i.Add().Text("Inbox").Icon("envelope").Selected(true)).ToHtmlString(),
                "<nav id=\"bn\"></nav>", "{\"items\":[{\"text\":\"Inbox\",\"icon\":\"envelope\",\"selected\":true}]}");
            yield return W("Breadcrumb", k => k.Breadcrumb().Name("bc").Items(i => i.Add().Text("Home").Href("/").Icon("home")).ToHtmlString(),
                "<nav data-role=\"breadcrumb\" id=\"bc\"></nav>", "{\"items\":[{\"href\":\"/\",\"text\":\"Home\",\"icon\":\"home\"}]}");
            yield return W("Stepper", k => k.Stepper().Name("st").Steps(s => { s.Add().Label("One").Icon("user"); s.Add().Label("Two").Selected(true); }).ToHtmlString(),
                "<div id=\"st\"></div>", "{\"steps\":[{\"label\":\"One\",\"icon\":\"user\"},{\"label\":\"Two\",\"selected\":true}]}");
            yield return W("Timeline", k => k.Timeline<Event>().Name("tl").Orientation(TimelineOrientation.Horizontal).DataTitleField("Title").ToHtmlString(),
                "<div data-role=\"timeline\" id=\"tl\"></div>", "{\"orientation\":\"horizontal\",\"dataTitleField\":\"Title\"}");
            // HeaderText is written as a nested header object ({"text":"A"}), not as a flat key.
            yield return W("TileLayout", k => k.TileLayout().Name("tl").Columns(2).Containers(c => c.Add().HeaderText("A").BodyTemplate("a").ColSpan(2)).ToHtmlString(),
                "<div data-role=\"tilelayout\" id=\"tl\"></div>", "{\"columns\":2,\"containers\":[{\"bodyTemplate\":\"a\",\"header\":{\"text\":\"A\"},\"colSpan\":2}]}");
            yield return W("DockManager", k => k.DockManager().Name("dm").RootPane(r => r.Type("split").Panes(p => p.Add().Type("content").Id("a").Title("A").Content("x"))).ToHtmlString(),
                "<div data-role=\"dockmanager\" id=\"dm\"></div>", "{\"rootPane\":{\"type\":\"split\",\"panes\":[{\"id\":\"a\",\"type\":\"content\",\"title\":\"A\",\"content\":\"x\"}]}}");
            // Pane content goes into the markup. The second pane sets nothing that reaches the
            // options, so it is written as an empty object {} and keeps its position in the array.
            yield return W("Splitter", k => k.Splitter().Name("sp").Panes(p => { p.Add().Size("30%").Content("L"); p.Add().Content("R"); }).ToHtmlString(),
                "<div id=\"sp\"><div>L</div><div>R</div></div>", "{\"panes\":[{\"size\":\"30%\"},{}]}");
            yield return W("ExpansionPanel", k => k.ExpansionPanel().Name("ep").Title("More").Expanded(true).Content("details").ToHtmlString(),
                "<div id=\"ep\">details</div>", "{\"title\":\"More\",\"expanded\":true}");
            yield return W("ResponsivePanel", k => k.ResponsivePanel().Name("rp").Breakpoint(800).Content("<nav>n</nav>").ToHtmlString(),
                "<div id=\"rp\"><nav>n</nav></div>", "{\"breakpoint\":800}");
            yield return W("Window", k => k.Window().Name("w").Title("Hi").Content("<p>c</p>").Modal(true).Actions("Close").ToHtmlString(),
                "<div id=\"w\"><p>c</p></div>", "{\"title\":\"Hi\",\"actions\":[\"Close\"],\"modal\":true}");
            yield return W("Dialog", k => k.Dialog().Name("dl").Title("Sure?").Content("Delete?").Actions(a => a.Add().Text("OK").Primary(true)).Modal(false).ToHtmlString(),
                "<div id=\"dl\"></div>", "{\"title\":\"Sure?\",\"content\":\"Delete?\",\"actions\":[{\"text\":\"OK\",\"primary\":true}],\"modal\":false}");
            // For is set, and the row checks no element, only the script and the options.
            yield return W("Popover", k => k.Popover().Name("po").For("#btn").Header("Head").Body("Body").Actions(a => a.Add().Text("OK")).ToHtmlString(),
                "", "{\"header\":\"Head\",\"body\":\"Body\",\"actions\":[{\"text\":\"OK\"}]}");
            yield return W("Tooltip", k => k.Tooltip().Name("tt").For("#area").Filter("a").Position("top").ToHtmlString(),
                "", "{\"filter\":\"a\",\"position\":\"top\"}");
            yield return W("Notification", k => k.Notification().Name("n").AutoHideAfter(3000).Button(true).ToHtmlString(),
                "<span id=\"n\"></span>", "{\"autoHideAfter\":3000,\"button\":true}");
            yield return W("Loader", k => k.Loader().Name("ld").Size(LoaderSize.Large).ToHtmlString(),
                "<div data-role=\"loader\" id=\"ld\"></div>", "{\"size\":\"large\"}");
            yield return W("ProgressBar", k => k.ProgressBar().Name("pb").Value(40).ToHtmlString(),
                "<div id=\"pb\"></div>", "{\"value\":40}");
            yield return W("CircularProgressBar", k => k.CircularProgressBar().Name("cp").Value(70).ThemeColor(ThemeColor.Success).ToHtmlString(),
                "<div data-role=\"circularprogressbar\" id=\"cp\"></div>", "{\"value\":70,\"themeColor\":\"success\"}");
            yield return W("Badge", k => k.Badge().Name("bd").Text("9").ThemeColor(BadgeColor.Error).Icon("bell").ToHtmlString(),
                "<span id=\"bd\"></span>", "{\"text\":\"9\",\"themeColor\":\"error\",\"icon\":\"bell\"}");
            yield return W("Avatar", k => k.Avatar().Name("av").Type(AvatarType.Icon).Icon("user").ToHtmlString(),
                "<div data-role=\"avatar\" id=\"av\"></div>", "{\"icon\":\"user\",\"type\":\"icon\"}");
            yield return W("SkeletonContainer", k => k.SkeletonContainer().Name("sk").Template("<span>x</span>").Height("100px").ToHtmlString(),
                "<div data-role=\"skeletoncontainer\" id=\"sk\"></div>", "{\"height\":\"100px\",\"template\":\"<span>x<\\/span>\"}");
            // Each item becomes a div with data-role="page" inside the widget element, and only
            // enablePager is left for the options.
            yield return W("ScrollView", k => k.ScrollView().Name("sv").Items(i => i.Add().Content("<p>1</p>")).EnablePager(true).ToHtmlString(),
                "<div data-role=\"scrollview\" id=\"sv\"><div data-role=\"page\"><p>1</p></div></div>", "{\"enablePager\":true}");
            yield return W("MediaPlayer", k => k.MediaPlayer().Name("mp").AutoPlay(true).Media(m => m.Title("Clip").Source("/a.mp4")).ToHtmlString(),
                "<div id=\"mp\"></div>", "{\"autoPlay\":true,\"media\":{\"title\":\"Clip\",\"source\":\"/a.mp4\"}}");
            yield return W("Sortable", k => k.Sortable().Name("list").Filter(">li").Axis(SortableAxis.Y).ToHtmlString(),
                "", "{\"filter\":\">li\",\"axis\":\"y\"}");
        }

        /// <summary>
        /// Packs a row in the order of the theory's parameters: widget name, render delegate,
        /// expected element prefix and expected options fragment.
        /// </summary>
        private static object[] W(string widget, Func<WidgetFactory, string> render, string element, string options)
        {
            return new object[] { widget, render, element, options };
        }

        [Theory]
        [MemberData(nameof(Widgets))]
        public void Widget_renders_its_element_and_initialization_script(string widget, Func<WidgetFactory, string> render, string element, string options)
        {
            var html = render(Kendo());

            // The "(" after the name keeps the Button row from matching ").kendoButtonGroup(".
            // Each case must call exactly its own plugin.
            Assert.Contains(").kendo" + widget + "(", html);
            // Contains, not Equal, so a row need only list the options it sets, in the order the
            // widget writes them.
            Assert.Contains(options, Options(html));
            // The element must open the output, with the script after it.
            Assert.StartsWith(element, html);
        }

        private static string Options(string html)
        {
            // Starts after the first "(" that follows the first ".kendo", so with
            // ".kendoMenu({...});});" the result begins at "{". If ".kendo" is missing, IndexOf
            // returns -1, and passing -1 as the start index makes IndexOf throw
            // ArgumentOutOfRangeException.
            var start = html.IndexOf("(", html.IndexOf(".kendo", StringComparison.Ordinal), StringComparison.Ordinal) + 1;
            // Ends at the last ");});", so everything between the plugin's "(" and that closing
            // sequence is returned. If the closing sequence is missing, the length is negative and
            // Substring throws.
            return html.Substring(start, html.LastIndexOf(");});", StringComparison.Ordinal) - start);
        }

        [Fact]
        public void ButtonGroup_item_badge_sends_its_theme_color()
        {
            // Text is set before ThemeColor on purpose.
            var html = Kendo().ButtonGroup().Name("g").Items(i => i.Add().Text("B").Badge(b => b.Text("1").ThemeColor(BadgeColor.Error))).ToHtmlString();

            // The expected output has themeColor before text, so key order follows the widget's
            // own serialization and not the order of the builder calls.
            Assert.Contains("\"badge\":{\"themeColor\":\"error\",\"text\":\"1\"}", html);
        }

        [Fact]
        public void Stack_and_grid_layouts_are_styled_elements_holding_their_items()
        {
            // Rendered without a script. Vertical orientation adds k-vstack, the stretch classes
            // come with no alignment set, and the style attribute is written even when empty.
            Assert.Equal("<div id=\"sl\" style=\"\" class=\"k-stack-layout k-justify-content-stretch k-align-items-stretch k-vstack\"><p>1</p></div>",
                Kendo().StackLayout().Name("sl").Orientation(StackLayoutOrientation.Vertical).Items(i => i.Add().Content("<p>1</p>")).ToHtmlString());
            // The column width becomes grid-template-columns, and the item's Row(1) and Column(1)
            // become grid-row and grid-column on its wrapping div.
            Assert.Equal("<div id=\"gl\" style=\"grid-template-columns: 50%;\" class=\"k-grid-layout k-align-items-start k-justify-items-start\"><div style=\"grid-row: 1;grid-column: 1;\"><p>1</p></div></div>",
                Kendo().GridLayout().Name("gl").Columns(c => c.Add().Width("50%")).Items(i => i.Add().Row(1).Column(1).Content("<p>1</p>")).ToHtmlString());
        }

        [Fact]
        public void TabStrip_tabs_carry_their_link_icon_actions_and_close_button_and_content_requests()
        {
            var html = Kendo().TabStrip().Name("ts").Items(i =>
            {
                // Url makes the header an anchor with class k-link, and IconPosition.After puts
                // the icon span after the text.
                i.Add().Text("Home").Url("/home").Icon("home").IconPosition(IconPosition.After);
                // Encoded(false) writes "<b>B</b>" as raw markup. Custom actions render before the
                // close button that Closable adds.
                i.Add().Text("<b>B</b>").Encoded(false).Closable().Actions(a => a.Add().Icon("pin").Action("onPin"))
                    .LoadContentFrom("/b").Type("post").Headers(new { token = "t" });
            }).ToHtmlString();

            // Compares only the markup before "<script>". Both content divs are empty: the first
            // tab sets no content, and the second loads its content through a request.
            Assert.Equal("<div id=\"ts\"><ul><li><a href=\"/home\" class=\"k-link\">Home<span class=\"k-icon k-font-icon home\"></span></a></li>" +
                "<li><b>B</b><span class=\"k-item-actions\"><button class=\"k-button k-button-flat k-icon-button\" unselectable=\"on\" type=\"button\" data-action=\"onPin\"><span class=\"k-icon k-font-icon pin\"></span></button><button class=\"k-button k-button-flat k-icon-button\" unselectable=\"on\" type=\"button\" aria-label=\"Close\"><span class=\"k-icon k-font-icon x\"></span></button></span></li></ul><div></div><div></div></div>", html.Substring(0, html.IndexOf("<script>", StringComparison.Ordinal)));
            // A request with more than a URL becomes an object. The "post" type is written as
            // "POST", and the anonymous headers object is serialized as JSON. The first tab still
            // holds null.
            Assert.Equal("{\"contentUrls\":[null,{\"url\":\"/b\",\"type\":\"POST\",\"headers\":{\"token\":\"t\"}}]}", Options(html));
        }

        [Fact]
        public void Hidden_items_are_left_out_and_HideParent_drops_a_parent_with_no_shown_children()
        {
            // Renders the same menu with HideParent switched by the argument, so the two
            // assertions differ only in that setting.
            Func<bool, string> render = hideParent => Options(Kendo().Menu().Name("m")
                .SecurityTrimming(s => s.HideParent(hideParent))
                .Items(i =>
                {
                    i.Add().Text("Shown");
                    // Visible(false) drops the item from dataSource in both renders.
                    i.Add().Text("Gone").Visible(false);
                    // The only child is hidden. With HideParent(false) the parent stays without an
                    // "items" key, and with HideParent(true) it is removed.
                    i.Add().Text("Parent").Items(c => c.Add().Text("Child").Visible(false));
                }).ToHtmlString());

            Assert.Equal("{\"dataSource\":[{\"text\":\"Shown\"},{\"text\":\"Parent\"}]}", render(false));
            Assert.Equal("{\"dataSource\":[{\"text\":\"Shown\"}]}", render(true));
        }

        [Fact]
        public void Security_trimming_leaves_out_items_whose_action_the_user_may_not_reach()
        {
            // Adds the test assembly as an application part so StaffController is known to routing
            // and authorization. The using declaration disposes the host when the test ends.
            using var program = TaskBoardTests.Program.WithWebHostBuilder(b => b.ConfigureServices(s => s.AddControllers().AddApplicationPart(typeof(StaffController).Assembly)));
            var html = ProgramFactory.HtmlHelper(program);
            // The cast reaches the ViewContext so its route data and endpoint can be set before
            // rendering.
            var viewContext = ((Microsoft.AspNetCore.Mvc.ViewFeatures.HtmlHelper)html).ViewContext;
            viewContext.RouteData = new Microsoft.AspNetCore.Routing.RouteData();
            // Sets an endpoint with no request delegate and no metadata on the request's
            // HttpContext, giving the helper a current endpoint while it builds and checks the
            // Action URLs.
            Microsoft.AspNetCore.Http.EndpointHttpContextExtensions.SetEndpoint(viewContext.HttpContext, new Microsoft.AspNetCore.Http.Endpoint(null, null, "view"));

            // Renders the same three items with trimming switched by the argument, so the only
            // difference between the two results comes from the Enabled setting.
            Func<bool, string> render = trim => Options(html.Kendo().Menu().Name("m")
                .SecurityTrimming(t => t.Enabled(trim))
                .Items(i =>
                {
                    i.Add().Text("Home").Action("About", "Home");
                    // Index points at an action under Authorize. Its generated URL is "/Staff",
                    // without the action name.
                    i.Add().Text("Staff").Action("Index", "Staff");
                    i.Add().Text("Hours").Action("Hours", "Staff");
                }).ToHtmlString());

            // With trimming on, Staff is removed, while Home and the anonymous Hours stay with
            // their generated URLs.
            Assert.Equal("{\"dataSource\":[{\"text\":\"Home\",\"url\":\"/Home/About\"},{\"text\":\"Hours\",\"url\":\"/Staff/Hours\"}]}", render(true));
            // With trimming off, the Staff item is written as usual, which shows that trimming
            // alone removed it.
            Assert.Contains("{\"text\":\"Staff\",\"url\":\"/Staff\"}", render(false));
        }

        [Fact]
        public void Icon_settings_of_badges_group_items_and_toolbar_buttons_are_written_unless_an_icon_name_is_set()
        {
            // Icon settings given through the builder are written as a nested object with name and
            // variant.
            Assert.Equal("{\"badge\":{\"icon\":{\"name\":\"bell\",\"variant\":\"outline\"}}}",
                Options(Kendo().Button().Name("b").Badge(b => b.Icon(i => i.Name("bell").Variant(global::Kendo.Mvc.IconVariant.Outline))).ToHtmlString()));
            Assert.Equal("{\"items\":[{\"icon\":{\"name\":\"bold\"},\"badge\":{\"icon\":{\"name\":\"star\"}}},{\"icon\":\"italic\"}]}",
                Options(Kendo().ButtonGroup().Name("g").Items(i =>
                {
                    // Only icon settings are set here, so both the item icon and the badge icon
                    // are written as objects.
                    i.Add().Icon(c => c.Name("bold")).Badge(b => b.Icon(c => c.Name("star")));
                    // A plain icon name was set, so "italic" is written as a string and the later
                    // settings with "ignored" are not written.
                    i.Add().Icon("italic").Icon(c => c.Name("ignored"));
                }).ToHtmlString()));
            // Buttons inside a ToolBar button group follow the same rule, and togglable and group
            // are written next to the icon object.
            Assert.Equal("{\"items\":[{\"type\":\"buttonGroup\",\"buttons\":[{\"text\":\"Left\",\"icon\":{\"name\":\"align-left\"},\"togglable\":true,\"group\":\"align\"}]}]}",
                Options(Kendo().ToolBar().Name("tb").Items(i => i.Add().Type(CommandType.ButtonGroup)
                    .Buttons(b => b.Add().Text("Left").Icon(c => c.Name("align-left")).Togglable(true).Group("align"))).ToHtmlString()));
        }

        [Fact]
        public void Unset_options_and_defaults_are_left_out()
        {
            // A widget with only a name writes "{}", with no keys for unset options.
            Assert.Equal("{}", Options(Kendo().Button().Name("b").ToHtmlString()));
            Assert.Equal("{}", Options(Kendo().TabStrip().Name("t").ToHtmlString()));
            // Scrollable(false) is written as {"enabled":false}, not as a bare false.
            Assert.Equal("{\"scrollable\":{\"enabled\":false}}", Options(Kendo().TabStrip().Name("t").Scrollable(false).ToHtmlString()));
            // Each of these values set on an item is written under its own key in the item's
            // object.
            Assert.Equal("{\"dataSource\":[{\"text\":\"A\",\"encoded\":false,\"enabled\":false,\"selected\":true}]}",
                Options(Kendo().Menu().Name("m").Items(i => i.Add().Text("A").Encoded(false).Enabled(false).Selected(true)).ToHtmlString()));
        }

        [Fact]
        public void Window_modal_is_true_false_or_its_settings()
        {
            // Applies one modal setting to a new Window and returns only its options, so each
            // assertion isolates the form of "modal".
            Func<Func<WindowBuilder, WindowBuilder>, string> render = set => Options(set(Kendo().Window().Name("w")).ToHtmlString());

            Assert.Equal("{\"modal\":true}", render(w => w.Modal(true)));
            Assert.Equal("{\"modal\":false}", render(w => w.Modal(false)));
            // Modal settings replace the boolean with an object of those settings.
            Assert.Equal("{\"modal\":{\"preventScroll\":true}}", render(w => w.Modal(m => m.PreventScroll(true))));
        }

        [Fact]
        public void Template_id_wins_over_handler_and_inline_template_and_events_are_written_as_handlers()
        {
            // With a template, a handler and a template id all set, only the id is written, as an
            // unquoted jQuery expression that reads the element's HTML when the script runs.
            Assert.Equal("{\"template\":jQuery('#badge-tpl').html()}",
                Options(Kendo().Badge().Name("b").Template("#= x #").TemplateHandler("tpl").TemplateId("badge-tpl").ToHtmlString()));
            // Event handlers are written by name, unquoted, so they refer to a script function
            // rather than a string.
            Assert.Equal("{\"hide\":onHide}", Options(Kendo().Drawer().Name("d").Events(e => e.Hide("onHide")).ToHtmlString()));
            // A container's BodyTemplateId is written the same way, as an unquoted jQuery
            // expression.
            Assert.Equal("{\"containers\":[{\"bodyTemplate\":jQuery('#tile-tpl').html()}]}",
                Options(Kendo().TileLayout().Name("t").Containers(c => c.Add().BodyTemplateId("tile-tpl")).ToHtmlString()));
        }

        [Fact]
        public void Nested_items_keep_their_order_and_levels()
        {
            // Builds three levels with two roots, and the first root has both a leaf child and a
            // child with its own child.
            var tree = Options(Kendo().TreeView().Name("t")
                .Items(i =>
                {
                    i.Add().Text("1").Expanded(true).Items(c =>
                    {
                        c.Add().Text("1.1");
                        c.Add().Text("1.2").Items(g => g.Add().Text("1.2.1"));
                    });
                    i.Add().Text("2");
                }).ToHtmlString());

            // Children stay in the order they were added. Each level's "items" key follows that
            // item's other settings, and an item with no children has no "items" key.
            Assert.Equal("{\"dataSource\":[{\"text\":\"1\",\"expanded\":true,\"items\":[{\"text\":\"1.1\"},{\"text\":\"1.2\",\"items\":[{\"text\":\"1.2.1\"}]}]},{\"text\":\"2\"}]}", tree);
        }
    }
}
