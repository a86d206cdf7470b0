using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The animation of a popup: whether it is on, and its open and close animations from the
    /// child tags. Each widget's tag names its parent.
    /// </summary>
    public abstract class PopupAnimationSettingsTagHelper : TagHelperChildBase
    {
        public bool? Enabled { get; set; }

        [HtmlAttributeNotBound]
        public PopupAnimationOpenSettingsTagHelper Open { get; set; }

        [HtmlAttributeNotBound]
        public PopupAnimationCloseSettingsTagHelper Close { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            var open = Open?.Serialize();
            if (open != null && open.Any())
            {
                settings["open"] = open;
            }

            var close = Close?.Serialize();
            if (close != null && close.Any())
            {
                settings["close"] = close;
            }

            return settings;
        }
    }
}
