namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;

    public class PivotGridV2ExcelSettings
    {
        /// <summary>
        /// Gets or sets the fileName of the generated file.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Enables or disables filtering.
        /// </summary>
        public bool? Filterable { get; set; }

        /// <summary>
        /// The force proxy option of the Excel export.
        /// </summary>
        public bool? ForceProxy { get; set; }

        /// <summary>
        /// The URL of the proxy to which the AJAX export request is submitted.
        /// </summary>
        public string ProxyURL { get; set; }

        /// <summary>
        /// Only options that are set are written, so the client keeps its own defaults for the
        /// rest. If nothing is set, the result is an empty dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>();

            // A null or empty file name is left out. HasValue is only reached when the name is not
            // null.
            if (FileName?.HasValue() == true)
            {
                json["fileName"] = FileName;
            }

            // A false value is still written. Only null is omitted.
            if (Filterable != null)
            {
                json["filterable"] = Filterable;
            }

            if (ForceProxy != null)
            {
                json["forceProxy"] = ForceProxy;
            }

            if (ProxyURL?.HasValue() == true)
            {
                json["proxyURL"] = ProxyURL;
            }

            return json;
        }
    }
}
