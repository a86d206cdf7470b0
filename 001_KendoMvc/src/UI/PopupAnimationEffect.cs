namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One direction (open or close) of a popup animation: the effects and their duration.
    /// </summary>
    public class PopupAnimationEffect : JsonObject
    {
        public string Effects { get; set; }

        public int? Duration { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Effects.HasValue())
            {
                json["effects"] = Effects;
            }

            if (Duration.HasValue)
            {
                json["duration"] = Duration;
            }
        }
    }
}
