/*
 * Holds the Excel export options of the property grid. Serialize writes each option only when it
 * is set. When none are set, the dictionary is empty and the grid leaves out the "excel" key
 * entirely.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The Excel export of the property grid. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridExcelSettings : JsonObject
    {
        public string FileName { get; set; }

        public bool? Filterable { get; set; }

        public bool? ForceProxy { get; set; }

        public string ProxyURL { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (FileName.HasValue())
            {
                json["fileName"] = FileName;
            }

            // Filterable and ForceProxy are nullable, so an explicit false is still sent. Only
            // null leaves the key out.
            if (Filterable.HasValue)
            {
                json["filterable"] = Filterable;
            }

            if (ForceProxy.HasValue)
            {
                json["forceProxy"] = ForceProxy;
            }

            if (ProxyURL.HasValue())
            {
                json["proxyURL"] = ProxyURL;
            }
        }
    }
}
