/*
 * Wraps the selection handle settings and nests their JSON under "handles", which gives the
 * selection output one more level.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsSelectionSettings : JsonObject
    {
        public DiagramConnectionDefaultsSelectionSettings()
        {
            this.Handles = new DiagramConnectionDefaultsSelectionHandlesSettings();
        }

        public DiagramConnectionDefaultsSelectionHandlesSettings Handles { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Handles always exists from the constructor; when it produced no entries the
            // "handles" key is left out, so the selection JSON stays empty.
            var handlesJson = Handles.ToJson();
            if (handlesJson.Any())
            {
                json["handles"] = handlesJson;
            }
        }
    }
}
