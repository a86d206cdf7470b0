#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for the subtitle.
    /// </summary>
    public class ChartWizardStateSubtitleSettings : JsonObject
    {
        public ChartWizardStateSubtitleSettings()
        {
        }

        /// <summary>
        /// The color of the subtitle.
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// The font of the subtitle.
        /// </summary>
        public string Font { get; set; }
        /// <summary>
        /// The text of the subtitle.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Each key is written only when its string is non-empty, so an empty subtitle is left out
        /// by the parent.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (Font.HasValue())
            {
                json["font"] = Font;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }
        }
    }
}
