namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The templates of the month view of a calendar: the day content, the empty cells and the
    /// week numbers. Each is given as the id of a script element, as markup or as a handler.
    /// </summary>
    public class MonthTemplate : JsonObject
    {
        public string Content { get; set; }

        public string ContentId { get; set; }

        public string ContentHandler { get; set; }

        public string Empty { get; set; }

        public string EmptyId { get; set; }

        public string EmptyHandler { get; set; }

        public string WeekNumber { get; set; }

        public string WeekNumberId { get; set; }

        public string WeekNumberHandler { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            Write(json, "content", ContentId, Content, ContentHandler);
            Write(json, "empty", EmptyId, Empty, EmptyHandler);
            Write(json, "weekNumber", WeekNumberId, WeekNumber, WeekNumberHandler);
        }

        // The id wins over the markup, and the markup over the handler.
        private static void Write(IDictionary<string, object> json, string key, string id, string markup, string handler)
        {
            if (id.HasValue())
            {
                json[key] = new ClientHandlerDescriptor { HandlerName = $"jQuery('#{id}').html()" };
            }
            else if (markup.HasValue())
            {
                json[key] = markup;
            }
            else if (handler.HasValue())
            {
                json[key] = new ClientHandlerDescriptor { HandlerName = handler };
            }
        }
    }
}
