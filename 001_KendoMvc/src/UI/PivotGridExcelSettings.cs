namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The Excel export settings of the <see cref="PivotGrid{T}"/>. Only the set options are
    /// written; an explicit false is written too.
    /// </summary>
    public class PivotGridExcelSettings<T> where T : class
    {
        public string FileName { get; set; }

        public bool? Filterable { get; set; }

        public bool? ForceProxy { get; set; }

        public string ProxyURL { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (FileName.HasValue())
            {
                result["fileName"] = FileName;
            }

            if (Filterable.HasValue)
            {
                result["filterable"] = Filterable;
            }

            if (ForceProxy.HasValue)
            {
                result["forceProxy"] = ForceProxy;
            }

            if (ProxyURL.HasValue())
            {
                result["proxyURL"] = ProxyURL;
            }

            return result;
        }
    }
}
