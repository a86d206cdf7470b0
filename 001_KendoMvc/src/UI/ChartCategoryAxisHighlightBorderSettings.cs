/*
 * Holds the border style of a category axis highlight and turns it into a dictionary with
 * camelCase keys for only the properties that were set. An untouched instance yields an empty
 * dictionary, which ChartCategoryAxisHighlightSettings then leaves out.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    public class ChartCategoryAxisHighlightBorderSettings
    {
        public string Color { get; set; }
        public double? Width { get; set; }
        public double? Opacity { get; set; }
        public ChartDashType? DashType { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();
            if (this.Color.HasValue())
            {
                settings["color"] = this.Color;
            }
            if (this.Width.HasValue)
            {
                settings["width"] = this.Width;
            }
            if (this.Opacity.HasValue)
            {
                settings["opacity"] = this.Opacity;
            }
            if (this.DashType.HasValue)
            {
                // DashType is stored through its Serialize extension, not as the raw enum value.
                settings["dashType"] = this.DashType.Serialize();
            }
            return settings;
        }

        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

    }
}
