#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    /// <summary>
    /// Texts for the Chart, Data and Format tabs of the wizard. Each becomes a camelCase key of the
    /// same name and is written only when set.
    /// </summary>
    public class ChartWizardMessagesTabSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The text label value of form section (Chart) of the Chart wizard. The default value is Chart.
        /// </summary>
        public string Chart { get; set; }

        /// <summary>
        /// The text label value of form section (Data) of the Chart wizard. The default value is Data.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// The text label value of form section (Format) of the Chart wizard. The default value is Format.
        /// </summary>
        public string Format { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            // Here this.Chart is the string property, not a section object, so it is written as
            // plain text under "chart".
            if(((string)this.Chart).HasValue()) 
            {
                obj["chart"] = this.Chart;
            }

            if(Data.HasValue()) 
            {
                obj["data"] = Data;
            }

            if(Format.HasValue()) 
            {
                obj["format"] = Format;
            }

            return obj;
        }
    }
}
