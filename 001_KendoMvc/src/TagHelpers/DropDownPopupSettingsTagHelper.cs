namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The popup of a list widget (the &lt;popup&gt; child of a drop-down tag): where it is appended
    /// and how it is positioned. It hands itself to the drop-down tag it sits in.
    /// </summary>
    [SuppressTagRendering]
    public class DropDownPopupSettingsTagHelper : TagHelperChildBase
    {
        public string AppendTo { get; set; }

        public string Origin { get; set; }

        public string Position { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type dropDownType = typeof(DropDownBaseTagHelper);

            foreach (var item in context.Items.Values)
            {
                var type = item.GetType();
                if (dropDownType.IsAssignableFrom(type))
                {
                    (context.Items[type] as DropDownBaseTagHelper).Popup = this;
                }
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (AppendTo.HasValue())
            {
                settings["appendTo"] = AppendTo;
            }

            if (Origin.HasValue())
            {
                settings["origin"] = Origin;
            }

            if (Position.HasValue())
            {
                settings["position"] = Position;
            }

            return settings;
        }
    }
}
