/*
 * Serializes the border of highlighted legend item markers, where the color comes either from a
 * fixed string or from a client handler, plus an optional dash type.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;

    public class ChartLegendItemHighlightMarkersBorderSettings
    {
        public string Color { get; set; }
        public ClientHandlerDescriptor ColorHandler { get; set; }
        public ChartDashType? DashType { get; set; }
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();
            // The handler wins: when both are set, only ColorHandler is written to "color" and
            // Color is ignored. The null-conditional check skips a missing handler.
            if (this.ColorHandler?.HasValue() == true)
            {
                settings["color"] = this.ColorHandler;
            }
            else if (this.Color.HasValue())
            {
                settings["color"] = this.Color;
            }
            if (this.DashType.HasValue)
            {
                settings["dashType"] = this.DashType.Serialize();
            }
            return settings;
        }
    }
}
