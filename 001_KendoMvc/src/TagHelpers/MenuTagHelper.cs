/*
 * Renders a Menu as a ul element plus its client initialization script, with items from two
 * sources in order. Nested menu-item tags add themselves to Items while the child content runs;
 * then each BindTo model is processed as a menu-item tag with a copy of the context, so it joins
 * this widget too. The base processing then writes the list and the script, and SerializeSettings
 * sends Items as the dataSource, each item serialized with its nested items. Menu items linked to
 * an action the user may not reach are dropped on both paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.DependencyInjection;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the Menu: a list element and its nested items.
    /// </summary>
    [HtmlTargetElement("kendo-menu")]
    public class MenuTagHelper : TagHelperBase
    {
        public MenuTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public MenuOrientation? Orientation { get; set; }

        public MenuDirection? Direction { get; set; }

        public bool? CloseOnClick { get; set; }

        public int? HoverDelay { get; set; }

        [HtmlAttributeNotBound]
        public MenuOpenOnClickSettingsTagHelper OpenOnClick { get; set; }

        [HtmlAttributeNotBound]
        public MenuScrollableSettingsTagHelper Scrollable { get; set; }

        public string OnSelect { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        /// <summary>
        /// Items made from these models after the nested menu-item tags.
        /// </summary>
        public IEnumerable<MenuItemBase> BindTo { get; set; }

        [HtmlAttributeNotBound]
        public List<MenuItemTagHelper> Items { get; } = new List<MenuItemTagHelper>();

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            // Bound items are added after the child content has run, so they follow the tag items
            // in Items and in the dataSource.
            await BindItemsAsync(context, ViewContext, BindTo);
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Each bound item is processed as a menu-item tag, which joins the widget of the context.
        /// </summary>
        internal static async Task BindItemsAsync(TagHelperContext context, ViewContext viewContext, IEnumerable<MenuItemBase> items)
        {
            // Services are taken from the request's service provider; GetService gives null for a
            // service that is not registered.
            var services = viewContext.HttpContext.RequestServices;
            // A null BindTo is treated as an empty sequence, so the menu then holds only its tag
            // items.
            foreach (var item in items ?? Enumerable.Empty<MenuItemBase>())
            {
                // A copy of the context items for each, so that no bound item nests in the one before it.
                var itemContext = new TagHelperContext(context.TagName, new TagHelperAttributeList(context.AllAttributes), new Dictionary<object, object>(context.Items), context.UniqueId);
                // The security trimming in the item's ProcessAsync applies to bound items as well,
                // so a model whose action the user may not reach adds nothing.
                await new MenuItemTagHelperFactory(itemContext, viewContext, services.GetService<IAuthorizationService>(), services.GetService<IAuthorizationPolicyProvider>(),
                    services.GetService<IActionDescriptorCollectionProvider>(), services.GetService<IIconBuilder>(), null).GenerateItemAsync(item);
            }
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The menu is a ul with only the id and name from the generator; its items come from
            // the dataSource setting, not from markup written here.
            var tag = Generator.GenerateTag("ul", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "ul";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // The widget name selects the client Menu, fed by the serialized settings and events.
            return Initializer.Initialize(Selector, "Menu", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Each handler is added only when its attribute is set, so a menu without event
            // attributes sends an empty events dictionary.
            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Orientation.HasValue)
            {
                // The nullable enums are turned into their serialized form rather than sent as
                // numbers.
                settings["orientation"] = Orientation.Serialize();
            }

            if (Direction.HasValue)
            {
                settings["direction"] = Direction.Serialize();
            }

            if (CloseOnClick.HasValue)
            {
                settings["closeOnClick"] = CloseOnClick;
            }

            if (HoverDelay.HasValue)
            {
                settings["hoverDelay"] = HoverDelay;
            }

            // OpenOnClick goes out as an object when its Serialize yields keys; when it yields
            // none but Enabled was set, Enabled alone is sent, for example openOnClick true; with
            // neither, the key is left out.
            if (OpenOnClick != null)
            {
                var openOnClick = OpenOnClick.Serialize();
                if (openOnClick.Any())
                {
                    settings["openOnClick"] = openOnClick;
                }
                else if (OpenOnClick.Enabled.HasValue)
                {
                    settings["openOnClick"] = OpenOnClick.Enabled;
                }
            }

            // Scrollable follows the same rule as OpenOnClick: an object when it has keys, else
            // the bare Enabled value when set, else nothing.
            if (Scrollable != null)
            {
                var scrollable = Scrollable.Serialize();
                if (scrollable.Any())
                {
                    settings["scrollable"] = scrollable;
                }
                else if (Scrollable.Enabled.HasValue)
                {
                    settings["scrollable"] = Scrollable.Enabled;
                }
            }

            // Each item's Serialize recurses through its own Items, so the whole tree goes into
            // dataSource; a menu with no items sends no dataSource key.
            if (Items.Any())
            {
                settings["dataSource"] = Items.Select(item => item.Serialize()).ToList();
            }

            return settings;
        }
    }
}
