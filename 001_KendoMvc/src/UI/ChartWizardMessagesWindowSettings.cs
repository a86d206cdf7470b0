/*
 * Holds the wizard window's title message; Serialize writes "title" only when Title passes
 * HasValue, otherwise the parent settings leave out "window".
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class ChartWizardMessagesWindowSettings : JsonObject
    {
        public ChartWizardMessagesWindowSettings()
        {

        }

        public string Title { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Title.HasValue())
            {
                json["title"] = Title;
            }
        }
    }
}
