/*
 * Serializes whether the labels of an initial series are shown, where visible is either a client
 * handler or a plain flag.
 */
#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    public class ChartWizardStateInitialSeriesLabelsSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public bool? Visible { get; set; }

        public ClientHandlerDescriptor VisibleHandler { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            // The handler takes priority: when it has a value the flag is ignored, and ?? false
            // treats a null handler as absent so Visible is used.
            if (VisibleHandler?.HasValue() ?? false)
            {
                obj["visible"] = VisibleHandler;
            }
            else if (Visible.HasValue)
            {
                obj["visible"] = Visible;
            }

            return obj;
        }
    }
}
