using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The close animation of a popup: its effects and duration. Each widget's tag names its parent.
    /// </summary>
    public abstract class PopupAnimationCloseSettingsTagHelper : TagHelperChildBase
    {
        public string Effects { get; set; }

        public int? Duration { get; set; }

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
