#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    /// <summary>
    /// Messages for the Format X axis window. It holds only the expand text, and when that is unset
    /// Serialize returns an empty map with no keys.
    /// </summary>
    public class ChartWizardMessagesFormatXAxisSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The text label value of form section (Expand) of the X axis (Format X axis window). The default value is Expand.
        /// </summary>
        public string ExpandText { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            if(ExpandText.HasValue()) 
            {
                obj["expandText"] = ExpandText;
            }

            return obj;
        }
    }
}
