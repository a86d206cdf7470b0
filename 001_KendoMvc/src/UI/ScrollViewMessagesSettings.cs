/*
 * Holds the ScrollView's label texts for the next button, the previous button and the pager, and
 * writes them into the JSON options under camel-case keys.
 */
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class ScrollViewMessagesSettings : JsonObject
    {
        public ScrollViewMessagesSettings()
        {
        }

        public string NextButtonLabel { get; set; }

        public string PagerLabel { get; set; }

        public string PreviousButtonLabel { get; set; }

        /// <summary>
        /// A label is written only when HasValue holds for it, so an unset label leaves no key in
        /// the map.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (NextButtonLabel.HasValue())
            {
                json["nextButtonLabel"] = NextButtonLabel;
            }

            if (PagerLabel.HasValue())
            {
                json["pagerLabel"] = PagerLabel;
            }

            if (PreviousButtonLabel.HasValue())
            {
                json["previousButtonLabel"] = PreviousButtonLabel;
            }
        }
    }
}
