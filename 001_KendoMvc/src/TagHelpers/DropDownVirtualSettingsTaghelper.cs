/*
 * Carries the virtual-scrolling options of a drop-down and puts itself on the drop-down helper
 * that encloses it. Serialize emits only the options that were set: the item height, the value
 * mapper as a client handler, and the map-value-to text.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The virtualization of a list widget (the &lt;virtual&gt; child of a drop-down tag): on or
    /// off, the item height and the client value mappers.
    /// </summary>
    [SuppressTagRendering]
    public class DropDownVirtualSettingsTaghelper : TagHelperChildBase
    {
        public bool? Enabled { get; set; }

        public double? ItemHeight { get; set; }

        public string ValueMapper { get; set; }

        public string MapValueTo { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type dropDownType = typeof(DropDownBaseTagHelper);

            // Every entry in context.Items that is a DropDownBaseTagHelper, or derives from one,
            // gets this object as its Virtual. Each entry is read back using its own runtime type
            // as the key.
            foreach (var item in context.Items.Values)
            {
                var type = item.GetType();
                if (dropDownType.IsAssignableFrom(type))
                {
                    (context.Items[type] as DropDownBaseTagHelper).Virtual = this;
                }
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (ItemHeight.HasValue)
            {
                settings["itemHeight"] = ItemHeight;
            }

            if (ValueMapper.HasValue())
            {
                settings["valueMapper"] = CreateHandler(ValueMapper);
            }

            if (MapValueTo.HasValue())
            {
                settings["mapValueTo"] = MapValueTo;
            }

            return settings;
        }
    }
}
