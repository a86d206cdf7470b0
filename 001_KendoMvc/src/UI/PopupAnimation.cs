namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The animation of a popup. Its JSON holds one "animation" entry with the open and close
    /// effects that were set; a disabled animation with nothing set writes no keys, and its owner
    /// sends false.
    /// </summary>
    public class PopupAnimation : JsonObject
    {
        public PopupAnimation()
        {
            Enabled = true;
            Open = new PopupAnimationEffect();
            Close = new PopupAnimationEffect();
        }

        public bool Enabled { get; set; }

        public PopupAnimationEffect Open { get; private set; }

        public PopupAnimationEffect Close { get; private set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (!Enabled)
            {
                return;
            }

            var animation = new Dictionary<string, object>();
            var open = Open.ToJson();
            if (open.Any())
            {
                animation["open"] = open;
            }

            var close = Close.ToJson();
            if (close.Any())
            {
                animation["close"] = close;
            }

            if (animation.Any())
            {
                json["animation"] = animation;
            }
        }
    }
}
