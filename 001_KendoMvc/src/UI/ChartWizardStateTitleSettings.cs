#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for the title.
    /// </summary>
    public class ChartWizardStateTitleSettings : JsonObject
    {
        public ChartWizardStateTitleSettings()
        {
        }

        /// <summary>
        /// The color of the title.
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// The font of the title.
        /// </summary>
        public string Font { get; set; }
        /// <summary>
        /// The text of the title.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Each key is written only when its string is non-empty. This object is ignored when
        /// ChartWizardStateSettings has a non-empty TitleValue.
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
