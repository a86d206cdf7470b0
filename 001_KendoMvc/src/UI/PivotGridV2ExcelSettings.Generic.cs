using System;
using System.Collections.Generic;
using System.Web;
using Kendo.Mvc.Extensions;
using Kendo.Mvc;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Excel export options for PivotGridV2&lt;T&gt;. The PivotGridV2 reference is not read during
    /// serialization.
    /// </summary>
    public class PivotGridV2ExcelSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current instance including all members.
        /// </summary>
        /// <returns>A <see cref="Dictionary&lt;String, Object&gt;"/> that represents the current instance.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The name of the file to save the data in.
        /// </summary>
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Controls whether to apply the filter on the exported rows.
        /// </summary>
        public bool? Filterable
        {
            get;
            set;
        }

        /// <summary>
        /// Force proxy requesting 
        /// The option is used in cases (like Amazon Elastic Beanstalk/Azure Web Sites) when IIS removes the binary part of requests identified as file requests.
        /// </summary>
        public bool? ForceProxy
        {
            get;
            set;
        }

        /// <summary>
        /// A URL to the server handler which is going to process the export. Required in browsers (like Safari and Opera) which do not support the native "saveAs" mechanism.
        /// </summary>
        public string ProxyURL
        {
            get;
            set;
        }

        /// <summary>
        /// PivotGridV2 instance.
        /// </summary>
        public PivotGridV2<T> PivotGridV2
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Strings are written only when they pass HasValue. Nullable booleans are written
            // whenever they are set, so an explicit false is sent and differs from leaving the
            // option unset.
            if (FileName.HasValue())
            {
                result["fileName"] = FileName;
            }

            if (Filterable.HasValue)
            {
                result["filterable"] = Filterable;
            }

            // ForceProxy and ProxyURL are written independently. Nothing here requires a ProxyURL
            // when ForceProxy is true.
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
