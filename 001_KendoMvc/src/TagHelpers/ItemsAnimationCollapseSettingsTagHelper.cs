using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The collapse animation of the items of a widget: a child of its animation tag.
    /// </summary>
    [HtmlTargetElement("collapse", ParentTag = "animation", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ItemsAnimationCollapseSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The effects of the animation, e.g. "expand:vertical fadeIn".
        /// </summary>
        public string Effects { get; set; }

        /// <summary>
        /// The duration of the animation in milliseconds.
        /// </summary>
        public double? Duration { get; set; }

        /// <summary>
        /// Hands itself to every enclosing items animation tag.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type animationType = typeof(ItemsAnimationSettingsTagHelper);

            foreach (var item in context.Items.Values)
            {
                if (item != null && animationType.IsAssignableFrom(item.GetType()))
                {
                    ((ItemsAnimationSettingsTagHelper)item).Collapse = this;
                }
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Effects.HasValue())
            {
                settings["effects"] = Effects;
            }

            if (Duration.HasValue)
            {
                settings["duration"] = Duration;
            }

            return settings;
        }
    }
}
