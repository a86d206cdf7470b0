/*
 * Nests tool messages under a "tools" key, omitted when the tool settings yield no entries, so an
 * untouched instance serializes to an empty object.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class ListBoxMessagesSettings : JsonObject
    {
        public ListBoxMessagesSettings()
        {
            Tools = new ListBoxMessagesToolsSettings();
        }

        public ListBoxMessagesToolsSettings Tools { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var tools = Tools.ToJson();

            if (tools.Any())
            {
                json["tools"] = tools;
            }
        }
    }
}
