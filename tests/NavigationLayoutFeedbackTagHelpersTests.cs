/*
 * Tests the navigation, layout and feedback tag helpers. Trees of Tag records are rendered through
 * a local imitation of Razor's tag pipeline, and the resulting HTML and initialization script are
 * compared with expected strings. Each test builds its widget helper with a KendoHtmlGenerator and
 * a view context whose services come from KendoServices, then nests settings and item tags under
 * it. Render processes the root recursively through Process and writes the final output with the
 * default HTML encoder. A theory runs a table of simpler widgets, each named w, through the same
 * path.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Kendo.Mvc;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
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
    /// Runs the family's tags the way Razor does: Init, then ProcessAsync, each child running inside
    /// its parent's child content with a copy of the parent's items, at any depth.
    /// </summary>
    public class NavigationLayoutFeedbackTagHelpersTests
    {
        /// <summary>
        /// One tag in the tree. Text is raw child content written before the children's output, and
        /// Children are processed in array order.
        /// </summary>
        public sealed class Tag
        {
            public Tag(string name, TagHelper helper, string text = null, params Tag[] children)
            {
                Name = name;
                Helper = helper;
                Text = text;
                Children = children;
            }

            public string Name { get; }
            public TagHelper Helper { get; }
            public string Text { get; }
            public Tag[] Children { get; }
        }

        private static ViewContext NewViewContext()
        {
            // Each call builds a new provider from the KendoServices registrations, so tests share
            // no singleton instances between view contexts.
            IServiceCollection services = new ServiceCollection();
            foreach (var service in KendoServices.GetServices())
            {
                services.Add(service);
            }

            var httpContext = new DefaultHttpContext { RequestServices = services.BuildServiceProvider() };
            // HttpContextAccessor keeps the context in a static async-local slot. Setting it on
            // this throwaway instance also makes it visible to accessors resolved from the
            // services.
            new HttpContextAccessor().HttpContext = httpContext;

            return new ViewContext
            {
                HttpContext = httpContext,
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        /// <summary>
        /// Processes one tag and returns its output without writing it. Children are processed
        /// lazily, only when the helper or the fallback below asks for child content.
        /// </summary>
        private static async Task<TagHelperOutput> Process(Tag tag, IDictionary<object, object> parentItems)
        {
            // A copy of the parent's items. Entries a child adds or replaces stay out of the
            // parent's and siblings' dictionaries, but stored values are shared objects, so a
            // child can still add to a collection its parent placed there.
            var items = new Dictionary<object, object>(parentItems);
            // No attributes are passed because the tests set options as helper properties; the tag
            // name also serves as the unique id.
            var context = new TagHelperContext(tag.Name, new TagHelperAttributeList(), items, tag.Name);
            // Children copy items only when child content is requested, so anything this helper's
            // Init or ProcessAsync stores before asking is visible to them.
            tag.Helper.Init(context);

            // Like Razor, the child content is produced once and handed out again on later calls.
            TagHelperContent cached = null;
            // The delegate ignores both useCached and the encoder; the cached field alone decides
            // whether the children are processed again.
            var output = new TagHelperOutput(tag.Name, new TagHelperAttributeList(), async (useCached, encoder) =>
            {
                if (cached != null)
                {
                    return cached;
                }

                var content = new DefaultTagHelperContent();
                // Text goes in first as raw HTML, so a tag with both text and children renders its
                // text before them.
                if (tag.Text != null)
                {
                    content.AppendHtml(tag.Text);
                }

                foreach (var child in tag.Children)
                {
                    // Children are awaited one at a time, keeping their output and anything they
                    // record in items in document order.
                    var childOutput = await Process(child, items);
                    content.AppendHtml(childOutput);
                }

                cached = content;
                return content;
            });

            await tag.Helper.ProcessAsync(context, output);

            // Razor writes the child content of a tag whose helper left the content alone.
            if (!output.IsContentModified)
            {
                // Goes through the same delegate, so content a helper already requested is reused
                // rather than built twice.
                output.Content.SetHtmlContent(await output.GetChildContentAsync());
            }

            return output;
        }

        private static async Task<string> Render(Tag tag)
        {
            // The root starts from an empty items dictionary.
            var output = await Process(tag, new Dictionary<object, object>());
            using var writer = new StringWriter();
            // The encoder applies only to content not already marked as HTML; text and child
            // output were appended as HTML above.
            output.WriteTo(writer, HtmlEncoder.Default);
            return writer.ToString();
        }

        private static string Script(string id, string widget, string options)
        {
            return "<script>kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        [Fact]
        public async Task Button_tag_renders_its_content_icon_and_badge()
        {
            // The text Save is child content and becomes the button's inner HTML. The icon and
            // badge child tags add their own objects to the options.
            var button = new ButtonTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "save", ThemeColor = ThemeColor.Primary, OnClick = "onSave" };

            var html = await Render(new Tag("kendo-button", button, "Save",
                new Tag("icon", new ButtonIconSettingsTagHelper { Name = "save" }),
                new Tag("badge", new ButtonBadgeSettingsTagHelper { Text = "2", ThemeColor = BadgeColor.Error })));

            // The expected key order follows the helper, not the child tags: themeColor sits
            // between icon and badge. ThemeColor.Primary is written as the lower-case string
            // primary.
            Assert.Equal("<button id=\"save\" name=\"save\" type=\"button\">Save</button>" +
                Script("save", "Button", "{\"click\":onSave,\"icon\":{\"name\":\"save\"},\"themeColor\":\"primary\",\"badge\":{\"text\":\"2\",\"themeColor\":\"error\"}}"), html);
        }

        [Fact]
        public async Task ButtonGroup_tag_renders_its_items_with_their_badges()
        {
            var group = new ButtonGroupTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "align", Index = 1 };

            // The items wrapper collects its item tags into one array; the badge nested under the
            // second item attaches to that item only.
            var html = await Render(new Tag("kendo-buttongroup", group, null,
                new Tag("buttongroup-items", new ButtonGroupItemsTagHelper(), null,
                    new Tag("item", new ButtonGroupItemTagHelper { Text = "Left" }),
                    new Tag("item", new ButtonGroupItemTagHelper { Text = "Right", Selected = true }, null,
                        new Tag("badge", new ButtonGroupItemBadgeSettingsTagHelper { Text = "new" })))));

            // Index is written before the items gathered from the child tags, and Selected appears
            // only on the item that sets it.
            Assert.Equal("<div id=\"align\" name=\"align\"></div>" +
                Script("align", "ButtonGroup", "{\"index\":1,\"items\":[{\"text\":\"Left\"},{\"text\":\"Right\",\"selected\":true,\"badge\":{\"text\":\"new\"}}]}"), html);
        }

        [Fact]
        public async Task SplitButton_tag_renders_its_items_messages_and_popup()
        {
            var split = new SplitButtonTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "paste", Text = "Paste" };

            // The messages and popup tags are siblings of the items wrapper, all under the split
            // button.
            var html = await Render(new Tag("kendo-splitbutton", split, null,
                new Tag("splitbutton-items", new SplitButtonItemsTagHelper(), null,
                    new Tag("item", new SplitButtonItemTagHelper { Text = "Plain", Click = "onPlain" })),
                new Tag("messages", new SplitButtonMessagesSettingsTagHelper { LabelSuffix = "more" }),
                new Tag("popup", new SplitButtonPopupSettingsTagHelper { AppendTo = "body" })));

            // Popup comes before messages in the expected options although the tags are in the
            // opposite order. The item's click handler is written unquoted.
            Assert.Equal("<button id=\"paste\" name=\"paste\">Paste</button>" +
                Script("paste", "SplitButton", "{\"items\":[{\"text\":\"Plain\",\"click\":onPlain}],\"popup\":{\"appendTo\":\"body\"},\"messages\":{\"labelSuffix\":\"more\"}}"), html);
        }

        [Fact]
        public async Task Chip_badge_and_avatar_tags_render_their_element_and_options()
        {
            var chip = await Render(new Tag("kendo-chip", new ChipTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "c", Label = "Tag", Removable = true }));
            var badge = await Render(new Tag("kendo-badge", new BadgeTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "b", Text = "5" }));
            var avatar = await Render(new Tag("kendo-avatar", new AvatarTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "a", Type = AvatarType.Text, Text = "AB" }));

            // Chip and badge are expected to render a span, each with its options.
            Assert.Equal("<span id=\"c\" name=\"c\"></span>" + Script("c", "Chip", "{\"label\":\"Tag\",\"removable\":true}"), chip);
            Assert.Equal("<span id=\"b\" name=\"b\"></span>" + Script("b", "Badge", "{\"text\":\"5\"}"), badge);
            // Avatar renders a div; AvatarType.Text becomes the string text, written after the
            // text option.
            Assert.Equal("<div id=\"a\" name=\"a\"></div>" + Script("a", "Avatar", "{\"text\":\"AB\",\"type\":\"text\"}"), avatar);
        }

        [Fact]
        public async Task ToolBar_tag_renders_its_item_kinds_with_menu_buttons()
        {
            var toolbar = new ToolBarTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "tools" };

            // Item kinds are set by Type; only the split button item has a menu-buttons child.
            var html = await Render(new Tag("kendo-toolbar", toolbar, null,
                new Tag("toolbar-items", new ToolBarItemsTagHelper(), null,
                    new Tag("item", new ToolBarItemTagHelper { Type = CommandType.Button, Text = "Bold", Togglable = true }),
                    new Tag("item", new ToolBarItemTagHelper { Type = CommandType.Separator }),
                    new Tag("item", new ToolBarItemTagHelper { Type = CommandType.SplitButton, Text = "Paste" }, null,
                        new Tag("menu-buttons", new ToolBarItemMenuButtonsTagHelper(), null,
                            new Tag("toolbar-button", new ToolBarItemMenuButtonTagHelper { Text = "Plain" }))))));

            // CommandType values become camel-case strings such as splitButton, and the
            // menu-buttons children end up under menuButtons of that item.
            Assert.Equal("<div id=\"tools\" name=\"tools\"></div>" + Script("tools", "ToolBar",
                "{\"items\":[{\"type\":\"button\",\"text\":\"Bold\",\"togglable\":true},{\"type\":\"separator\"},{\"type\":\"splitButton\",\"text\":\"Paste\",\"menuButtons\":[{\"text\":\"Plain\"}]}]}"), html);
        }

        [Fact]
        public async Task Tooltip_tag_renders_no_element_and_is_set_up_on_its_target()
        {
            // For names the element the tooltip attaches to, while Name is not used for the
            // element.
            var html = await Render(new Tag("kendo-tooltip", new TooltipTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "tip", For = "#grid", Filter = "td", Position = "top" }));

            // No element of its own is written, and the script selects #grid instead of an id
            // built from Name.
            Assert.Equal("<script>kendo.syncReady(function(){jQuery(\"#grid\").kendoTooltip({\"filter\":\"td\",\"position\":\"top\"});});</script>", html);
        }

        [Fact]
        public async Task Window_and_tile_layout_tags_render_their_content_and_containers()
        {
            // The paragraph given as text is child content and lands inside the window div.
            var window = await Render(new Tag("kendo-window", new WindowTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "win", Title = "Hello", Modal = true }, "<p>Body</p>"));
            // The container's BodyTemplate and ColSpan are options only; the tile layout div stays
            // empty.
            var tiles = await Render(new Tag("kendo-tilelayout", new TileLayoutTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "tiles", Columns = 2 }, null,
                new Tag("containers", new TileLayoutContainersTagHelper(), null,
                    new Tag("container", new TileLayoutContainerTagHelper { BodyTemplate = "A", ColSpan = 2 }))));

            Assert.Equal("<div id=\"win\" name=\"win\"><p>Body</p></div>" + Script("win", "Window", "{\"title\":\"Hello\",\"modal\":true}"), window);
            Assert.Equal("<div id=\"tiles\" name=\"tiles\"></div>" + Script("tiles", "TileLayout", "{\"columns\":2,\"containers\":[{\"bodyTemplate\":\"A\",\"colSpan\":2}]}"), tiles);
        }

        [Fact]
        public async Task Menu_tag_nests_items_at_any_depth_and_dialog_tag_sends_its_actions()
        {
            // Items nest by placing menu-item tags inside each other; the helper is built with
            // null for all five constructor arguments.
            var menu = await Render(new Tag("kendo-menu", new MenuTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "main" }, null,
                new Tag("menu-item", new MenuItemTagHelper(null, null, null, null, null) { Text = "File" }, null,
                    new Tag("menu-item", new MenuItemTagHelper(null, null, null, null, null) { Text = "Open", Url = "/open" }),
                    new Tag("menu-item", new MenuItemTagHelper(null, null, null, null, null) { Text = "Recent" }, null,
                        new Tag("menu-item", new MenuItemTagHelper(null, null, null, null, null) { Text = "a.txt" }))),
                new Tag("menu-item", new MenuItemTagHelper(null, null, null, null, null) { Text = "Help" })));
            // Delete? is the dialog's content, and the action tag sits inside the actions wrapper.
            var dialog = await Render(new Tag("kendo-dialog", new DialogTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "ask", Title = "Sure?" }, "Delete?",
                new Tag("actions", new DialogActionsTagHelper(), null,
                    new Tag("action", new DialogActionTagHelper { Text = "Yes", Primary = true, Action = "onYes" }))));

            // The menu tree is sent as dataSource, each level's children under items, and the ul
            // itself stays empty.
            Assert.Equal("<ul id=\"main\" name=\"main\"></ul>" + Script("main", "Menu",
                "{\"dataSource\":[{\"text\":\"File\",\"items\":[{\"text\":\"Open\",\"url\":\"/open\"},{\"text\":\"Recent\",\"items\":[{\"text\":\"a.txt\"}]}]},{\"text\":\"Help\"}]}"), menu);
            // The action handler is written unquoted, with primary after it.
            Assert.Equal("<div id=\"ask\" name=\"ask\">Delete?</div>" + Script("ask", "Dialog",
                "{\"title\":\"Sure?\",\"actions\":[{\"text\":\"Yes\",\"action\":onYes,\"primary\":true}]}"), dialog);
        }

        [Fact]
        public async Task Splitter_tag_renders_one_element_per_pane_with_its_content()
        {
            // Each pane's text becomes its own div inside the splitter, and the pane settings go
            // to the panes array in the same order.
            var html = await Render(new Tag("kendo-splitter", new SplitterTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "split" }, null,
                new Tag("panes", new SplitterPanesTagHelper(), null,
                    new Tag("pane", new SplitterPaneTagHelper { Size = "30%" }, "Left"),
                    new Tag("pane", new SplitterPaneTagHelper { Collapsible = true }, "Right"))));

            // Only the settings each pane sets appear in its entry: size for the first,
            // collapsible for the second.
            Assert.Equal("<div id=\"split\" name=\"split\"><div>Left</div><div>Right</div></div>" + Script("split", "Splitter",
                "{\"panes\":[{\"size\":\"30%\"},{\"collapsible\":true}]}"), html);
        }

        [Fact]
        public async Task TabStrip_tag_renders_its_tabs_with_icons_actions_and_contents()
        {
            // One view context serves the tabstrip and its items tag, and the icon builder comes
            // from its services, so all helpers share one provider.
            var viewContext = NewViewContext();
            var icons = viewContext.HttpContext.RequestServices.GetRequiredService<IIconBuilder>();
            var tabstrip = new TabStripTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Name = "ts", TabPosition = "left", OnSelect = "onSelect" };

            // Animation settings nest as popup-animation then open; each item can hold icon,
            // content and actions children.
            var html = await Render(new Tag("kendo-tabstrip", tabstrip, null,
                new Tag("popup-animation", new TabStripAnimationSettingsTagHelper(), null,
                    new Tag("open", new TabStripAnimationOpenSettingsTagHelper { Effects = "fade:in" })),
                new Tag("items", new TabStripItemsTagHelper(icons) { ViewContext = viewContext }, null,
                    new Tag("tabstrip-item", new TabStripItemTagHelper(icons) { Text = "A", Selected = true }, null,
                        new Tag("icon", new TabStripItemIconSettingsTagHelper { Name = "home" }),
                        new Tag("content", new TabStripItemContentTagHelper(), "first")),
                    new Tag("tabstrip-item", new TabStripItemTagHelper(icons) { Text = "B", ContentUrl = "/b", Closable = true }, null,
                        new Tag("tabstrip-item-actions", new TabStripItemActionsTagHelper(), null,
                            new Tag("tabstrip-item-action", new TabStripItemActionTagHelper(icons) { Icon = "pin", ActionHandler = "onPin" }))))));

            // The selected tab gets k-active, and its icon span precedes the text. Closable tab B
            // gets its action button, carrying data-action, then a close button with an x icon.
            // Each tab gets a content div, empty for B, whose content comes from contentUrls. That
            // array holds null for A so positions stay aligned.
            Assert.Equal("<div id=\"ts\" name=\"ts\"><ul>" +
                "<li class=\"k-active\"><span class=\"k-icon k-font-icon home\"></span>A</li>" +
                "<li>B<span class=\"k-item-actions\"><button class=\"k-button k-button-flat k-icon-button\" unselectable=\"on\" type=\"button\" data-action=\"onPin\"><span class=\"k-icon k-font-icon pin\"></span></button>" +
                "<button class=\"k-button k-button-flat k-icon-button\" unselectable=\"on\" type=\"button\" aria-label=\"Close\"><span class=\"k-icon k-font-icon x\"></span></button></span></li>" +
                "</ul><div>first</div><div></div></div>" + Script("ts", "TabStrip",
                "{\"select\":onSelect,\"tabPosition\":\"left\",\"animation\":{\"open\":{\"effects\":\"fade:in\"}},\"contentUrls\":[null,\"/b\"]}"), html);
        }

        [Fact]
        public async Task TabStrip_tag_bound_to_items_makes_one_tab_each()
        {
            var viewContext = NewViewContext();
            var icons = viewContext.HttpContext.RequestServices.GetRequiredService<IIconBuilder>();
            // Items come from BindTo rather than item tags; the items tag is still given, with no
            // children.
            var tabstrip = new TabStripTagHelper(new KendoHtmlGenerator())
            {
                ViewContext = viewContext,
                Name = "bound",
                BindTo = new[] { new TabStripItemBase { Text = "A", Content = "<p>a</p>" }, new TabStripItemBase { Text = "B", Enabled = false, ContentUrl = "/b" } }
            };

            var html = await Render(new Tag("kendo-tabstrip", tabstrip, null, new Tag("items", new TabStripItemsTagHelper(icons) { ViewContext = viewContext })));

            // Enabled false yields k-disabled on the tab. Content is written raw into its content
            // div, and B's URL again goes to contentUrls.
            Assert.Equal("<div id=\"bound\" name=\"bound\"><ul><li>A</li><li class=\"k-disabled\">B</li></ul><div><p>a</p></div><div></div></div>" +
                Script("bound", "TabStrip", "{\"contentUrls\":[null,\"/b\"]}"), html);
        }

        [Fact]
        public async Task Menu_tag_bound_to_items_renders_as_its_nested_item_tags()
        {
            // The same two items, given once through BindTo and once as child tags.
            var bound = new MenuTagHelper(Gen) { ViewContext = NewViewContext(), Name = "m", BindTo = new[] { new MenuItemBase { Text = "Open", Url = "/open" }, new MenuItemBase { Text = "Help", Enabled = false } } };
            var nested = await Render(new Tag("kendo-menu", new MenuTagHelper(Gen) { ViewContext = NewViewContext(), Name = "m" }, null,
                new Tag("menu-item", new MenuItemTagHelper(null, null, null, null, null) { Text = "Open", Url = "/open" }),
                new Tag("menu-item", new MenuItemTagHelper(null, null, null, null, null) { Text = "Help", Enabled = false })));

            // Both forms must render identically, markup and script alike.
            Assert.Equal(nested, await Render(new Tag("kendo-menu", bound)));
            Assert.Contains("\"dataSource\":[{\"text\":\"Open\",\"url\":\"/open\"},{\"text\":\"Help\",\"enabled\":false}]", nested);
        }

        [Fact]
        public async Task Enabled_alone_on_a_settings_tag_is_sent_as_the_option_itself()
        {
            // Each settings tag has only Enabled set.
            var menu = await Render(new Tag("kendo-menu", new MenuTagHelper(Gen) { ViewContext = NewViewContext(), Name = "m" }, null,
                new Tag("open-on-click", new MenuOpenOnClickSettingsTagHelper { Enabled = true }),
                new Tag("scrollable", new MenuScrollableSettingsTagHelper { Enabled = false })));
            // The badge tag likewise sets only Enabled.
            var button = await Render(new Tag("kendo-button", new ButtonTagHelper(Gen) { ViewContext = NewViewContext(), Name = "b" }, "B",
                new Tag("badge", new ButtonBadgeSettingsTagHelper { Enabled = true })));
            var tiles = await Render(new Tag("kendo-tilelayout", new TileLayoutTagHelper(Gen) { ViewContext = NewViewContext(), Name = "t" }, null,
                new Tag("reorderable", new TileLayoutReorderableSettingsTagHelper { Enabled = true })));

            // A settings tag with only Enabled set collapses to a boolean option instead of an
            // object.
            Assert.Contains("({\"openOnClick\":true,\"scrollable\":false})", menu);
            Assert.Contains("({\"badge\":true})", button);
            Assert.Contains("({\"reorderable\":true})", tiles);
        }

        [Fact]
        public async Task TabStrip_item_action_takes_its_icon_from_the_icon_tag()
        {
            var viewContext = NewViewContext();
            var icons = viewContext.HttpContext.RequestServices.GetRequiredService<IIconBuilder>();

            // The action helper is the root here, with no tabstrip above it, and its icon child
            // still supplies the icon.
            var html = await Render(new Tag("tabstrip-item-action", new TabStripItemActionTagHelper(icons), null,
                new Tag("icon", new TabStripItemActionIconSettingsTagHelper { Name = "pin" })));

            Assert.Contains("<span class=\"k-icon k-font-icon pin\"></span>", html);
        }

        /// <summary>
        /// Each access builds a new generator.
        /// </summary>
        private static KendoHtmlGenerator Gen => new KendoHtmlGenerator();

        /// <summary>
        /// Sets the name to w, which the theory's expected id relies on, and returns the same
        /// helper so it can be built inline.
        /// </summary>
        private static T W<T>(T helper) where T : TagHelperBase
        {
            helper.Name = "w";
            return helper;
        }

        /// <summary>
        /// Each row gives the widget name used in the kendo call, the element expected before the
        /// script, the options JSON, and the tag tree to render.
        /// </summary>
        public static IEnumerable<object[]> Tags()
        {
            // Selected and Icon come from the helper's own properties, and the badge child adds
            // the badge object after them.
            yield return T("ToggleButton", "<button id=\"w\" name=\"w\">On</button>", "{\"selected\":true,\"icon\":\"star\",\"badge\":{\"text\":\"1\"}}", new Tag("kendo-togglebutton", W(new ToggleButtonTagHelper(Gen) { Selected = true, Icon = "star" }), "On", new Tag("badge", new ToggleButtonBadgeTagHelper { Text = "1" })));
            yield return T("DropDownButton", "<button id=\"w\" name=\"w\">More</button>", "{\"icon\":\"more\",\"items\":[{\"text\":\"One\"}],\"popup\":{\"appendTo\":\"body\"}}", new Tag("kendo-dropdownbutton", W(new DropDownButtonTagHelper(Gen) { Icon = "more" }), "More",
                new Tag("dropdownbutton-items", new DropDownButtonItemsTagHelper(), null, new Tag("item", new DropDownButtonItemTagHelper { Text = "One" })), new Tag("popup", new DropDownButtonPopupTagHelper { AppendTo = "body" })));
            // The align-offset child becomes the alignOffset object holding only x.
            yield return T("FloatingActionButton", "<button id=\"w\" name=\"w\"></button>", "{\"icon\":\"plus\",\"items\":[{\"label\":\"Add\"}],\"alignOffset\":{\"x\":\"10px\"}}", new Tag("kendo-floatingactionbutton", W(new FloatingActionButtonTagHelper(Gen) { Icon = "plus" }), null,
                new Tag("floatingactionbutton-items", new FloatingActionButtonItemsTagHelper(), null, new Tag("floatingactionbutton-item", new FloatingActionButtonItemTagHelper { Label = "Add" })), new Tag("align-offset", new FloatingActionButtonAlignOffsetTagHelper { X = "10px" })));
            yield return T("ChipList", "<div id=\"w\" name=\"w\"></div>", "{\"items\":[{\"label\":\"A\",\"icon\":\"user\"}]}", new Tag("kendo-chiplist", W(new ChipListTagHelper(Gen)), null,
                new Tag("chiplist-items", new ChipListItemsTagHelper(), null, new Tag("item", new ChipListItemTagHelper { Label = "A", Icon = "user" }))));
            yield return T("SegmentedControl", "<div id=\"w\" name=\"w\"></div>", "{\"items\":[{\"text\":\"Week\",\"value\":\"w\"}],\"selectedValue\":\"w\"}", new Tag("kendo-segmentedcontrol", W(new SegmentedControlTagHelper(Gen) { SelectedValue = "w" }), null,
                new Tag("items", new SegmentedControlItemsTagHelper(), null, new Tag("item", new SegmentedControlItemTagHelper { Text = "Week", Value = "w" }))));
            yield return T("ContextMenu", "<ul id=\"w\" name=\"w\"></ul>", "{\"target\":\"#area\",\"dataSource\":[{\"text\":\"Copy\"}]}", new Tag("kendo-contextmenu", W(new ContextMenuTagHelper(Gen) { Target = "#area" }), null, new Tag("menu-item", new MenuItemTagHelper(null, null, null, null, null) { Text = "Copy" })));
            yield return T("PanelBar", "<ul id=\"w\" name=\"w\"></ul>", "{\"dataSource\":[{\"text\":\"One\",\"expanded\":true,\"items\":[{\"text\":\"1.1\"}]}]}", new Tag("kendo-panelbar", W(new PanelBarTagHelper(Gen)), null,
                new Tag("panelbar-item", new PanelBarItemTagHelper { Text = "One", Expanded = true }, null, new Tag("panelbar-item", new PanelBarItemTagHelper { Text = "1.1" }))));
            yield return T("TreeView", "<div id=\"w\" name=\"w\"></div>", "{\"checkboxes\":true,\"dataSource\":[{\"text\":\"Root\",\"items\":[{\"text\":\"Leaf\",\"checked\":true}]}]}", new Tag("kendo-treeview", W(new TreeViewTagHelper(Gen) { Checkboxes = true }), null,
                new Tag("treeview-item", new TreeViewItemTagHelper { Text = "Root" }, null, new Tag("treeview-item", new TreeViewItemTagHelper { Text = "Leaf", Checked = true }))));
            // The drawer item comes out with an empty attr object though no attributes were set,
            // and the paragraph text stays inside the drawer div.
            yield return T("Drawer", "<div id=\"w\" name=\"w\"><p>x</p></div>", "{\"mode\":\"push\",\"items\":[{\"text\":\"Home\",\"icon\":\"home\",\"attr\":{}}]}", new Tag("kendo-drawer", W(new DrawerTagHelper(Gen) { Mode = "push" }), "<p>x</p>",
                new Tag("drawer-items", new DrawerItemsTagHelper(), null, new Tag("drawer-item", new DrawerItemTagHelper { Text = "Home", Icon = "home" }))));
            yield return T("FloatingToolBar", "<div id=\"w\" name=\"w\"></div>", "{\"items\":[{\"type\":\"button\",\"text\":\"Cut\"}]}", new Tag("kendo-floatingtoolbar", W(new FloatingToolBarTagHelper(Gen)), null,
                new Tag("floatingtoolbar-items", new FloatingToolBarItemsTagHelper(), null, new Tag("item", new ToolBarItemTagHelper { Type = CommandType.Button, Text = "Cut" }))));
            yield return T("ActionSheet", "<div id=\"w\" name=\"w\"></div>", "{\"items\":[{\"text\":\"Edit\",\"icon\":\"pencil\"}],\"title\":\"Pick\",\"animation\":{\"open\":{\"effects\":\"fade:in\"}}}", new Tag("kendo-actionsheet", W(new ActionSheetTagHelper(Gen) { Title = "Pick" }), null,
                new Tag("items", new ActionSheetItemsTagHelper(), null, new Tag("item", new ActionSheetItemTagHelper { Text = "Edit", Icon = "pencil" })),
                new Tag("popup-animation", new ActionSheetAnimationSettingsTagHelper(), null, new Tag("open", new DropDownPopupAnimationOpenSettingsTagHelper { Effects = "fade:in" }))));
            // Text given to a contentItem becomes its template, and the slash of its closing tag
            // is written as \/ inside the script.
            yield return T("AppBar", "<div id=\"w\" name=\"w\"></div>", "{\"position\":\"top\",\"items\":[{\"type\":\"contentItem\",\"template\":\"<b>Title<\\/b>\"},{\"type\":\"spacer\",\"width\":\"8px\"}]}",
                new Tag("kendo-appbar", W(new AppBarTagHelper(Gen) { Position = AppBarPosition.Top }), null, new Tag("appbar-items", new AppBarItemsTagHelper(), null,
                    new Tag("appbar-item", new AppBarItemTagHelper { Type = AppBarItemType.ContentItem }, "<b>Title</b>"), new Tag("appbar-item", new AppBarItemTagHelper { Type = AppBarItemType.Spacer, Width = "8px" }))));
            yield return T("BottomNavigation", "<nav id=\"w\" name=\"w\"></nav>", "{\"items\":[{\"text\":\"Inbox\",\"icon\":\"envelope\"}]}", new Tag("kendo-bottomnavigation", W(new BottomNavigationTagHelper(Gen)), null,
                new Tag("bottomnavigation-items", new BottomNavigationItemsTagHelper(), null, new Tag("bottomnavigation-item", new BottomNavigationItemTagHelper { Text = "Inbox", Icon = "envelope" }))));
            yield return T("Breadcrumb", "<nav id=\"w\" name=\"w\"></nav>", "{\"items\":[{\"text\":\"Home\",\"href\":\"/\"}]}", new Tag("kendo-breadcrumb", W(new BreadcrumbTagHelper(Gen)), null,
                new Tag("breadcrumb-items", new BreadcrumbItemsTagHelper(), null, new Tag("kendo-breadcrumb-item", new BreadcrumbItemTagHelper { Text = "Home", Href = "/" }))));
            yield return T("Stepper", "<div id=\"w\" name=\"w\"></div>", "{\"steps\":[{\"label\":\"One\",\"icon\":\"user\"}]}", new Tag("kendo-stepper", W(new StepperTagHelper(Gen)), null,
                new Tag("steps", new StepperStepsTagHelper(), null, new Tag("step", new StepperStepTagHelper { Label = "One", Icon = "user" }))));
            yield return T("Timeline", "<div id=\"w\" name=\"w\"></div>", "{\"orientation\":\"horizontal\",\"dataTitleField\":\"Title\"}", new Tag("kendo-timeline", W(new TimelineTagHelper(Gen) { Orientation = TimelineOrientation.Horizontal, DataTitleField = "Title" })));
            yield return T("ExpansionPanel", "<div id=\"w\" name=\"w\">details</div>", "{\"title\":\"More\",\"expanded\":true}", new Tag("kendo-expansionpanel", W(new ExpansionPanelTagHelper(Gen) { Title = "More", Expanded = true }), "details"));
            yield return T("ResponsivePanel", "<div id=\"w\" name=\"w\"><nav>n</nav></div>", "{\"breakpoint\":800}", new Tag("kendo-responsivepanel", W(new ResponsivePanelTagHelper(Gen) { Breakpoint = 800 }), "<nav>n</nav>"));
            // Popover writes no element; its children under actions become the actions array after
            // header and body.
            yield return T("Popover", "", "{\"header\":\"Head\",\"body\":\"Body\",\"actions\":[{\"text\":\"OK\"}]}", new Tag("kendo-popover", W(new PopoverTagHelper(Gen) { For = "#btn", Header = "Head", Body = "Body" }), null,
                new Tag("actions", new PopoverActionsTagHelper(), null, new Tag("action", new PopoverActionTagHelper { Text = "OK" }))));
            // Position and templates are separate child tags. The template's closing tag is also
            // written with an escaped slash.
            yield return T("Notification", "<span id=\"w\" name=\"w\"></span>", "{\"autoHideAfter\":3000,\"position\":{\"pinned\":true,\"top\":20},\"templates\":[{\"type\":\"info\",\"template\":\"<b>#= text #<\\/b>\"}]}", new Tag("kendo-notification", W(new NotificationTagHelper(Gen) { AutoHideAfter = 3000 }), null,
                new Tag("position", new NotificationPositionSettingsTagHelper { Top = 20, Pinned = true }),
                new Tag("templates", new NotificationTemplatesTagHelper(), null, new Tag("notification-template", new NotificationTemplateTagHelper { Type = "info", Template = "<b>#= text #</b>" }))));
            yield return T("Loader", "<div id=\"w\" name=\"w\"></div>", "{\"size\":\"large\"}", new Tag("kendo-loader", W(new LoaderTagHelper(Gen) { Size = LoaderSize.Large })));
            yield return T("ProgressBar", "<div id=\"w\" name=\"w\"></div>", "{\"value\":40}", new Tag("kendo-progressbar", W(new ProgressBarTagHelper(Gen) { Value = 40 })));
            yield return T("CircularProgressBar", "<div id=\"w\" name=\"w\"></div>", "{\"value\":70}", new Tag("kendo-circularprogressbar", W(new CircularProgressBarTagHelper(Gen) { Value = 70 })));
            yield return T("SkeletonContainer", "<div id=\"w\" name=\"w\"></div>", "{\"height\":\"100px\"}", new Tag("kendo-skeletoncontainer", W(new SkeletonContainerTagHelper(Gen) { Height = "100px" })));
            yield return T("MediaPlayer", "<div id=\"w\" name=\"w\"></div>", "{\"autoPlay\":true,\"media\":{\"title\":\"Clip\",\"source\":\"/a.mp4\"}}",
                new Tag("kendo-mediaplayer", W(new MediaPlayerTagHelper(Gen) { AutoPlay = true }), null, new Tag("media", new MediaPlayerMediaTagHelper { Title = "Clip", Source = "/a.mp4" })));
            // Each item's content is wrapped in a div with data-role page inside the widget
            // element.
            yield return T("ScrollView", "<div id=\"w\" name=\"w\"><div data-role=\"page\"><p>1</p></div></div>", "{\"enablePager\":true}",
                new Tag("kendo-scrollview", W(new ScrollViewTagHelper(Gen) { EnablePager = true }), null, new Tag("scrollview-item", new ScrollViewItemTagHelper(), "<p>1</p>")));
            // Panes nest under root-pane at any depth, and the content pane's child text becomes
            // its content.
            yield return T("DockManager", "<div id=\"w\" name=\"w\"></div>", "{\"rootPane\":{\"type\":\"split\",\"panes\":[{\"type\":\"split\",\"panes\":[{\"id\":\"a\",\"type\":\"content\",\"title\":\"A\",\"content\":\"<p>a<\\/p>\"}]}]}}",
                new Tag("kendo-dockmanager", W(new DockManagerTagHelper(Gen)), null, new Tag("root-pane", new DockManagerRootPaneTagHelper { Type = "split" }, null,
                    new Tag("pane", new DockManagerPaneTagHelper { Type = "split" }, null, new Tag("pane", new DockManagerPaneTagHelper { Id = "a", Type = "content", Title = "A" }, "<p>a</p>")))));
            // Sortable writes no element either, and its script still targets w.
            yield return T("Sortable", "", "{\"filter\":\">li\"}", new Tag("kendo-sortable", W(new SortableTagHelper(Gen) { Filter = ">li" })));
        }

        /// <summary>
        /// Packs the four values as one MemberData row.
        /// </summary>
        private static object[] T(string widget, string element, string options, Tag tag)
        {
            return new object[] { widget, element, options, tag };
        }

        [Theory]
        [MemberData(nameof(Tags))]
        public async Task Widget_tag_renders_its_element_and_initialization_script(string widget, string element, string options, object tag)
        {
            // The request (and its services) of the view the tag is in.
            ((TagHelperBase)((Tag)tag).Helper).ViewContext = NewViewContext();
            // The row's Tag arrives as object and is cast back before rendering.
            var html = await Render((Tag)tag);
            // Popover's script targets its For selector #btn, so its expected id differs from w.
            var id = widget == "Popover" ? "btn" : "w";

            Assert.Equal(element + Script(id, widget, options), html);
        }

        [Fact]
        public async Task Stack_and_grid_layout_tags_render_what_the_html_helpers_render()
        {
            // Stack and grid layout render their markup on the server with classes and inline
            // styles, and the expected strings hold no script element.
            var stack = await Render(new Tag("kendo-stacklayout", new StackLayoutTagHelper(Gen) { ViewContext = NewViewContext(), Name = "sl", Orientation = StackLayoutOrientation.Vertical }, null,
                new Tag("stacklayout-item", new StackLayoutItemTagHelper(), "<p>1</p>")));
            var grid = await Render(new Tag("kendo-gridlayout", new GridLayoutTagHelper(Gen) { ViewContext = NewViewContext(), Name = "gl" }, null,
                new Tag("gridlayout-column", new GridLayoutColumnTagHelper { Width = "50%" }),
                new Tag("gridlayout-item", new GridLayoutItemTagHelper { Row = 1, Column = 1 }, "<p>1</p>")));

            // Vertical orientation adds k-vstack along with the default stretch alignment classes;
            // the style attribute is present but empty.
            Assert.Equal("<div id=\"sl\" style=\"\" class=\"k-stack-layout k-justify-content-stretch k-align-items-stretch k-vstack\"><p>1</p></div>", stack);
            // The column's width goes into grid-template-columns, and each item is wrapped in a
            // div whose style holds its row and column.
            Assert.Equal("<div id=\"gl\" style=\"grid-template-columns: 50%;\" class=\"k-grid-layout k-align-items-start k-justify-items-start\"><div style=\"grid-row: 1;grid-column: 1;\"><p>1</p></div></div>", grid);
        }

        [Fact]
        public async Task Window_actions_and_content_urls_are_sent_as_the_html_helpers_send_them()
        {
            // Actions are given as one comma-separated string.
            var window = await Render(new Tag("kendo-window", new WindowTagHelper(Gen) { ViewContext = NewViewContext(), Name = "w", Actions = "Maximize, Close", ContentUrl = "/w" }));
            var tooltip = await Render(new Tag("kendo-tooltip", new TooltipTagHelper(Gen) { ViewContext = NewViewContext(), Name = "t", For = "#a", ContentUrl = "/t" }));

            // The actions string is expected as a trimmed array, and ContentUrl as a plain content
            // string.
            Assert.EndsWith("kendoWindow({\"actions\":[\"Maximize\",\"Close\"],\"content\":\"/w\"});});</script>", window);
            // For the tooltip, ContentUrl becomes an object with url.
            Assert.EndsWith("kendoTooltip({\"content\":{\"url\":\"/t\"}});});</script>", tooltip);
        }

        [Fact]
        public async Task Messages_tags_send_only_the_messages_that_are_set()
        {
            // Only Close is set on the dialog's messages; the panelbar's messages tag sets
            // nothing.
            var dialog = await Render(new Tag("kendo-dialog", new DialogTagHelper(Gen) { ViewContext = NewViewContext(), Name = "d" }, null,
                new Tag("messages", new DialogMessagesTagHelper { Close = "Shut" })));
            var panelbar = await Render(new Tag("kendo-panelbar", new PanelBarTagHelper(Gen) { ViewContext = NewViewContext(), Name = "p" }, null,
                new Tag("messages", new PanelBarMessagesTagHelper())));

            // Messages holds only close, the one message that was set.
            Assert.EndsWith("kendoDialog({\"messages\":{\"close\":\"Shut\"}});});</script>", dialog);
            // An empty messages tag adds no key, leaving the panelbar's options empty.
            Assert.EndsWith("kendoPanelBar({});});</script>", panelbar);
        }

        [Fact]
        public async Task Animation_tag_sends_the_expand_and_collapse_of_the_panelbar_and_turns_off_the_treeview()
        {
            // The animation tag holds expand and collapse children, with expand first.
            var panelbar = await Render(new Tag("kendo-panelbar", new PanelBarTagHelper(Gen) { ViewContext = NewViewContext(), Name = "p" }, null,
                new Tag("animation", new ItemsAnimationSettingsTagHelper(), null,
                    new Tag("expand", new ItemsAnimationExpandSettingsTagHelper { Effects = "expandVertical", Duration = 200 }),
                    new Tag("collapse", new ItemsAnimationCollapseSettingsTagHelper { Duration = 100 }))));
            // Enabled false on the animation tag with no children.
            var treeview = await Render(new Tag("kendo-treeview", new TreeViewTagHelper(Gen) { ViewContext = NewViewContext(), Name = "t" }, null,
                new Tag("animation", new ItemsAnimationSettingsTagHelper { Enabled = false })));

            // Collapse is expected before expand whatever order the tags come in, and each holds
            // only the values set.
            Assert.EndsWith("kendoPanelBar({\"animation\":{\"collapse\":{\"duration\":100},\"expand\":{\"effects\":\"expandVertical\",\"duration\":200}}});});</script>", panelbar);
            // The animation tag with Enabled false turns into animation false.
            Assert.EndsWith("kendoTreeView({\"animation\":false});});</script>", treeview);
        }
    }
}
