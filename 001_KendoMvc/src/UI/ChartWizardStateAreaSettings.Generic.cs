/*
 * Serializes chart-area state: SerializeSettings writes background and a nested margin dictionary,
 * then Serialize may fall back to a single number for margin when no side was set.
 */
#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    using Kendo.Mvc.Extensions;



    public class ChartWizardStateAreaSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            var obj = SerializeSettings();

            // OverallMargin applies only when Margin produced no sides; with Margin.Left = 2 and
            // OverallMargin = 10 the result keeps margin: {left: 2} and the 10 is dropped.
            if(OverallMargin.HasValue && !obj.ContainsKey("margin"))
            {
                obj["margin"] = OverallMargin;
            }

            return obj;
        }

        public double? OverallMargin { get; set; }

        public string Background { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            if(Background.HasValue()) 
            {
                obj["background"] = Background;
            }

            var margin = Margin.Serialize();

            if (margin.Any())
            {
                obj["margin"] = margin;
            }

            return obj;
        }

        public ChartWizardStateAreaMarginSettings<T> Margin { get; } = new ChartWizardStateAreaMarginSettings<T>();

    }
}
