#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    /// <summary>
    /// Text for the wizard window title. Serialize yields a single "title" entry when it is set and
    /// an empty map otherwise, so the parent omits "window".
    /// </summary>
    public class ChartWizardMessagesWindowSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The text label value of form section (Title) of the Chart wizard. The default value is Chart Wizard.
        /// </summary>
        public string Title { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            if(Title.HasValue()) 
            {
                obj["title"] = Title;
            }

            return obj;
        }
    }
}
