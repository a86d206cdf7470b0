/*
 * Builds the JSON for a chart wizard's default state. The stack settings are nested under their
 * own key, and the series type is added only when one is set.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ChartWizardDefaultStateSettings : JsonObject
    {
        public ChartWizardDefaultStateSettings()
        {
            Stack = new ChartWizardDefaultStateStackSettings();
        }

        public ChartWizardDefaultStateStackSettings Stack { get; set; }

        public ChartWizardSeriesType? SeriesType { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // If the stack settings write no keys, an enabled stack is sent as plain true rather
            // than an object. For example, Enabled true with no Type gives "stack": true, while a
            // disabled stack with no Type leaves stack out.
            var stackJson = Stack.ToJson();
            if (stackJson.Any())
            {
                json["stack"] = stackJson;
            }
            else if (Stack.Enabled)
            {
                json["stack"] = Stack.Enabled;
            }

            if (this.SeriesType != null)
            {
                json["seriesType"] = this.SeriesType?.Serialize();
            }
        }
    }
}
