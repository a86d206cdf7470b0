/*
 * Writes one scheduler resource: the event field it binds, five optional names, the
 * multiple-selection flag and its items. The constructor requires the field, and Serialize always
 * writes it, even if it is null. The five strings go through a key-to-value map and are written
 * only when HasValue() accepts them.
 */
using System.Collections;
using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A resource of the scheduler: the field of the events it binds and the items it offers.
    /// </summary>
    public class SchedulerResource : JsonObject
    {
        public SchedulerResource(string field)
        {
            Field = field;
        }

        public string Field { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        public string DataTextField { get; set; }

        public string DataValueField { get; set; }

        public string DataColorField { get; set; }

        public bool? Multiple { get; set; }

        public IEnumerable Data { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            json["field"] = Field;

            var texts = new Dictionary<string, string>
            {
                ["name"] = Name,
                ["title"] = Title,
                ["dataTextField"] = DataTextField,
                ["dataValueField"] = DataValueField,
                ["dataColorField"] = DataColorField
            };

            foreach (var text in texts)
            {
                if (text.Value.HasValue())
                {
                    json[text.Key] = text.Value;
                }
            }

            // An explicit false is written; only null skips the key.
            if (Multiple.HasValue)
            {
                json["multiple"] = Multiple;
            }

            // The items are stored as given under the key "dataSource", not "data". Any non-null
            // enumerable is written, including an empty one.
            if (Data != null)
            {
                json["dataSource"] = Data;
            }
        }
    }
}
