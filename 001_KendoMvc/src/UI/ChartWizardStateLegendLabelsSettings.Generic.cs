/*
 * Holds the legend label color and font for the wizard state and turns them into a dictionary with
 * only the entries that have values.
 */
#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    public class ChartWizardStateLegendLabelsSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Color { get; set; }

        public string Font { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            // When both strings lack a value the result is empty, which lets the legend settings
            // that own this object leave out their labels key.
            if(Color.HasValue()) 
            {
                obj["color"] = Color;
            }

            if(Font.HasValue()) 
            {
                obj["font"] = Font;
            }

            return obj;
        }
    }
}
