/*
 * Serializes legend state: a nested labels dictionary when it is non-empty, the visible flag when
 * set, and the position after conversion by its Serialize extension.
 */
#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    using Kendo.Mvc.Extensions;



    public class ChartWizardStateLegendSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public bool? Visible { get; set; }

        public ChartLegendPosition? Position { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            // Labels is created along with the instance, so this call is always possible; an empty
            // result is dropped rather than sent as an empty object.
            var labels = Labels.Serialize();

            if (labels.Any())
            {
                obj["labels"] = labels;
            }

            if(Visible.HasValue) 
            {
                obj["visible"] = Visible;
            }

            if(Position.HasValue) 
            {
                obj["position"] = Position.Serialize();
            }

            return obj;
        }

        public ChartWizardStateLegendLabelsSettings<T> Labels { get; } = new ChartWizardStateLegendLabelsSettings<T>();

    }
}
