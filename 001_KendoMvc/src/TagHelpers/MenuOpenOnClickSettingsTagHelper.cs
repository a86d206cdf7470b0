using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Tag Helper wrapper for <see cref="MenuOpenOnClickSettings"/>
    /// </summary>
    [HtmlTargetElement("open-on-click", ParentTag = "kendo-menu", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MenuOpenOnClickSettingsTagHelper : TagHelperChildBase
    {
        public MenuOpenOnClickSettingsTagHelper()
            : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches this element to the enclosing menu only when the menu has registered itself in
        /// context.Items under its own type. Otherwise the settings are silently dropped. A second
        /// open-on-click element replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(MenuTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as MenuTagHelper).OpenOnClick = this;
            }
        }

        /// <summary>
        /// Gets a serialized representation of the <see cref="MenuOpenOnClickSettingsTagHelper" /> <see cref="Dictionary{string, object}"/>.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Enables/disables the opening on click.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MenuOpenOnClickSettingsTagHelper.\?:Enabled</code><para>From <code>Kendo.Mvc.UI.MenuOpenOnClickSettings.Enabled</code></para></value>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Enables/disables the opening on click for root items.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MenuOpenOnClickSettingsTagHelper.\?:RootMenuItems</code><para>From <code>Kendo.Mvc.UI.MenuOpenOnClickSettings.RootMenuItems</code></para></value>
        public bool? RootMenuItems { get; set; }

        /// <summary>
        /// Enables/disables the opening on click for submenu items
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MenuOpenOnClickSettingsTagHelper.\?:SubMenuItems</code><para>From <code>Kendo.Mvc.UI.MenuOpenOnClickSettings.SubMenuItems</code></para></value>
        public bool? SubMenuItems { get; set; }

        /// <summary>
        /// Writes only the root and submenu flags, each only when set. An explicit false is
        /// written, but null is not. An element with neither flag set yields an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (RootMenuItems.HasValue)
            {
                settings["rootMenuItems"] = RootMenuItems;
            }

            if (SubMenuItems.HasValue)
            {
                settings["subMenuItems"] = SubMenuItems;
            }

            return settings;
        }
    }
}
