#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for the Category axis title.
    /// </summary>
    public class ChartWizardStateCategoryAxiTitleSettings : JsonObject
    {
        public ChartWizardStateCategoryAxiTitleSettings()
        {
        }

        /// <summary>
        /// The color of the axis title.
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// The font of the axis title.
        /// </summary>
        public string Font { get; set; }
        /// <summary>
        /// The text of the axis title.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Each key is written only when its string is non-empty. An all-empty title produces an
        /// empty dictionary, which the parent leaves out.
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
