using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One item of a Menu or ContextMenu tag, with the items nested in it.
    /// </summary>
    [HtmlTargetElement("menu-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class MenuItemTagHelper : TagHelperCollectionItemBase
    {
        private readonly IHtmlGenerator _htmlGenerator;
        private readonly IAuthorizationService _authorizationService;
        private readonly IAuthorizationPolicyProvider _policyProvider;
        private readonly IActionDescriptorCollectionProvider _actionDescriptorCollection;
        private readonly IIconBuilder _iconBuilder;

        public MenuItemTagHelper(IHtmlGenerator htmlGenerator, IAuthorizationService authorizationService, IAuthorizationPolicyProvider policyProvider, IActionDescriptorCollectionProvider actionDescriptorCollection, IIconBuilder iconBuilder)
        {
            _htmlGenerator = htmlGenerator;
            _authorizationService = authorizationService;
            _policyProvider = policyProvider;
            _actionDescriptorCollection = actionDescriptorCollection;
            _iconBuilder = iconBuilder;
        }

        [HtmlAttributeNotBound]
        [ViewContext]
        public ViewContext ViewContext { get; set; }

        public string IconClass { get; set; }

        /// <summary>
        /// The action the item links to; an item whose action the user may not reach is left out.
        /// </summary>
        public string ActionName { get; set; }

        public string ControllerName { get; set; }

        /// <summary>
        /// The position the bind-to factory hands on; menu items send no icon position to the
        /// client, as the Menu's items do not.
        /// </summary>
        [HtmlAttributeNotBound]
        public IconPosition? IconPosition { get; set; }

        public string Text { get; set; }

        public string Url { get; set; }

        public bool? Enabled { get; set; }

        public bool? Selected { get; set; }

        public bool? Separator { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public MenuItemIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// The item joins its parent in ProcessAsync rather than here, so that the items the bind-to
        /// factory processes (without Init) join too.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Security trimming: an item linked to an action the user may not reach is left out
            // with the items nested in it.
            if (ActionName.HasValue() && !NavigationItemAuthorization.IsAccessibleToUser(ViewContext, ActionName, ControllerName, _actionDescriptorCollection, _policyProvider, _authorizationService))
            {
                output.SuppressOutput();
                return;
            }

            if (ActionName.HasValue() && !Url.HasValue() && _htmlGenerator != null)
            {
                Url = _htmlGenerator.GenerateActionLink(ViewContext, "", ActionName, ControllerName, null, null, null, null, null).Attributes["href"];
            }

            AddSelfToParent(context);
            await base.ProcessAsync(context, output);
        }

        [HtmlAttributeNotBound]
        public List<MenuItemTagHelper> Items { get; } = new List<MenuItemTagHelper>();

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A nested item joins the item around it; a top-level item joins the widget.
            if (context.Items.ContainsKey(typeof(MenuItemTagHelper)))
            {
                (context.Items[typeof(MenuItemTagHelper)] as MenuItemTagHelper).Items.Add(this);
            }
            else if (context.Items.ContainsKey(typeof(MenuTagHelper)))
            {
                (context.Items[typeof(MenuTagHelper)] as MenuTagHelper).Items.Add(this);
            }
            else if (context.Items.ContainsKey(typeof(ContextMenuTagHelper)))
            {
                (context.Items[typeof(ContextMenuTagHelper)] as ContextMenuTagHelper).Items.Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Url.HasValue())
            {
                settings["url"] = Url;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (Separator.HasValue)
            {
                settings["separator"] = Separator;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (Items.Any())
            {
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }

            return settings;
        }
    }
}
