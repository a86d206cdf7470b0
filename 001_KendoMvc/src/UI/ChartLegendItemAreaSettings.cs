/*
 * Turns the background and opacity of a legend item area into a dictionary, including each key
 * only when its value is set.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    public class ChartLegendItemAreaSettings
    {
        public string Background { get; set; }
        public double? Opacity { get; set; }

        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// Background goes in only when it passes the HasValue string check; opacity goes in
        /// whenever it is non-null, so an opacity of 0 is still written.
        /// </summary>
        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();
            if (this.Background.HasValue())
            {
                settings["background"] = this.Background;
            }
            if (this.Opacity.HasValue)
            {
                settings["opacity"] = this.Opacity;
            }
            return settings;
        }
    }
}
