/*
 * Serializes label visibility for a series, taking either a client handler or a fixed flag under
 * the same visible key.
 */
#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    public class ChartWizardStateSeriesLabelsSettings<T> where T : class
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

            // The handler takes priority, and Visible is then not written; with no handler,
            // Visible = true gives visible: true, and leaving both unset gives an empty
            // dictionary.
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
