using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Tag Helper wrapper for <see cref="MenuScrollableSettings"/>
    /// </summary>
    [HtmlTargetElement("scrollable", ParentTag = "kendo-menu", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MenuScrollableSettingsTagHelper : TagHelperChildBase
    {
        public MenuScrollableSettingsTagHelper()
            : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Same registration rule as the other menu children: the menu must be in context.Items,
        /// and a later scrollable element replaces an earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(MenuTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as MenuTagHelper).Scrollable = this;
            }
        }

        /// <summary>
        /// Gets a serialized representation of the <see cref="MenuScrollableSettingsTagHelper" /> <see cref="Dictionary{string, object}"/>.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Enables/disables the scrollability of the Menu.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MenuScrollableSettingsTagHelper.\?:Enabled</code><para>From <code>Kendo.Mvc.UI.MenuScrollableSettings.Enabled</code></para></value>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Sets the scrolling distance as pixels or percents. If specified in pixels, numeric values can be used. String values are handled as percents.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MenuScrollableSettingsTagHelper.\?:Distance</code><para>From <code>Kendo.Mvc.UI.MenuScrollableSettings.Distance</code></para></value>
        public double? Distance { get; set; }

        /// <summary>
        /// Sets the position of the ScrollButtons.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MenuScrollableSettingsTagHelper.\?:ScrollButtonsPosition</code><para>From <code>Kendo.Mvc.UI.MenuScrollableSettings.ScrollButtonsPosition</code></para></value>
        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }

        /// <summary>
        /// Unset values are omitted, so an element without these attributes yields an empty
        /// dictionary. Distance is a double, so it is always written as a number.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (Distance.HasValue)
            {
                settings["distance"] = Distance;
            }

            if (ScrollButtonsPosition.HasValue)
            {
                // The enum goes through its Serialize extension and is not stored as the raw enum
                // value.
                settings["scrollButtonsPosition"] = ScrollButtonsPosition.Serialize();
            }

            return settings;
        }
    }
}
