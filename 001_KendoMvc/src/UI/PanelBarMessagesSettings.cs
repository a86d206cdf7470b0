/*
 * Holds the PanelBar's message texts for loading, a failed request and retry. Each text is written
 * into the JSON dictionary under "loading", "requestFailed" or "retry" only when HasValue()
 * accepts it. An object with nothing set yields an empty dictionary.
 */
using Kendo.Mvc.UI;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Kendo.Mvc.Extensions;
using System.Collections;
using Kendo.Mvc.Resources;
using Newtonsoft.Json.Linq;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    public class PanelBarMessagesSettings : JsonObject
    {
        public PanelBarMessagesSettings()
        {
        }

        public string Loading
        {
            get;
            set;
        }

        public string RequestFailed
        {
            get;
            set;
        }

        public string Retry
        {
            get;
            set;
        }

        /// <summary>
        /// The three checks are independent, so setting only Retry, for example, produces a
        /// dictionary with just the "retry" key.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Loading.HasValue())
            {
                json["loading"] = Loading;
            }

            if (RequestFailed.HasValue())
            {
                json["requestFailed"] = RequestFailed;
            }

            if (Retry.HasValue())
            {
                json["retry"] = Retry;
            }
        }
    }
}
