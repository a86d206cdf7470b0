namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The templates of the DateRangePicker's month view: a cell's content, an empty cell and the
    /// week number, each given inline or by the id of a script element on the page (the id wins).
    /// </summary>
    public class DateRangePickerMonthTemplateSettings
    {
        public string Empty { get; set; }

        public string EmptyId { get; set; }

        public string Content { get; set; }

        public string ContentId { get; set; }

        public string WeekNumber { get; set; }

        public string WeekNumberId { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            Add(result, "content", ContentId, Content);
            Add(result, "empty", EmptyId, Empty);
            Add(result, "weekNumber", WeekNumberId, WeekNumber);

            return result;
        }

        private static void Add(IDictionary<string, object> result, string key, string id, string markup)
        {
            if (id.HasValue())
            {
                result[key] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", id) };
            }
            else if (markup.HasValue())
            {
                result[key] = markup;
            }
        }
    }
}
