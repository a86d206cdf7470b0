namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The border of the legend title.
    /// </summary>
    public class ChartLegendTitleBorderSettings<T> where T : class
    {
        public string Color { get; set; }

        public ChartDashType? DashType { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// Only the options that are set are written.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
