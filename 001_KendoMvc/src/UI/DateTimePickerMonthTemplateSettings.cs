/*
 * Builds the client settings for three month-view templates, content, empty and weekNumber, each
 * taken from one of three sources. For each template an element id wins over inline text, and
 * inline text wins over a handler name, so only the first source that is set gets written. Ids and
 * handler names are wrapped in ClientHandlerDescriptor, while inline text is stored as a plain
 * string. The DateTimePicker reference must be set whenever an id is used, because its IdPrefix is
 * read to build the selector.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DateTimePickerMonthTemplateSettings
    {
        public string ContentHandler { get; set; }
        public string EmptyHandler { get; set; }
        public string WeekNumberHandler { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = this.SerializeSettings();

            if (ContentId.HasValue())
            {
                // With an IdPrefix of "#" and a ContentId of "tpl", the handler becomes
                // jQuery('#tpl').html(), which reads the template markup from the page.
                result["content"] = new ClientHandlerDescriptor
                {
                    HandlerName = $"jQuery('{DateTimePicker.IdPrefix}{ContentId}').html()"
                };
            }
            else if (Content.HasValue())
            {
                result["content"] = Content;
            }
            else if (ContentHandler.HasValue())
            {
                result["content"] = new ClientHandlerDescriptor
                {
                    HandlerName = ContentHandler
                };
            }

            if (EmptyId.HasValue())
            {
                result["empty"] = new ClientHandlerDescriptor
                {
                    HandlerName = $"jQuery('{DateTimePicker.IdPrefix}{EmptyId}').html()"
                };
            }
            else if (Empty.HasValue())
            {
                result["empty"] = Empty;
            }
            else if (EmptyHandler.HasValue())
            {
                result["empty"] = new ClientHandlerDescriptor
                {
                    HandlerName = EmptyHandler
                };
            }

            if (WeekNumberId.HasValue())
            {
                result["weekNumber"] = new ClientHandlerDescriptor
                {
                    HandlerName = $"jQuery('{DateTimePicker.IdPrefix}{WeekNumberId}').html()"
                };
            }
            else if (WeekNumber.HasValue())
            {
                result["weekNumber"] = WeekNumber;
            }
            else if (WeekNumberHandler.HasValue())
            {
                result["weekNumber"] = new ClientHandlerDescriptor
                {
                    HandlerName = WeekNumberHandler
                };
            }

            return result;
        }

        public string Empty { get; set; }

        public string EmptyId { get; set; }

        public string Content { get; set; }

        public string ContentId { get; set; }

        public string WeekNumber { get; set; }

        public string WeekNumberId { get; set; }

        public DateTimePicker DateTimePicker { get; set; }

        /// <summary>
        /// The base map is empty; an override can add entries, and Serialize then writes the
        /// template keys over them.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            return new Dictionary<string, object>();
        }
    }
}
