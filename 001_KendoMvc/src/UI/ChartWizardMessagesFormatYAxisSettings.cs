/*
 * Holds the single expand-text message for the wizard's Y-axis formatting section; "expandText" is
 * written only when ExpandText passes HasValue, so an unset message leaves the dictionary empty.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class ChartWizardMessagesFormatYAxisSettings : JsonObject
    {
        public ChartWizardMessagesFormatYAxisSettings()
        {

        }

        public string ExpandText { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (ExpandText.HasValue())
            {
                json["expandText"] = ExpandText;
            }
        }
    }
}
