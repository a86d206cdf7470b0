using System;
using System.Collections.Generic;
using System.Web;
using Kendo.Mvc.Extensions;
using Kendo.Mvc;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Month template options. Each one can come from an element id, from inline HTML or from a
    /// JavaScript handler name.
    /// </summary>
    public class MultiViewCalendarMonthTemplateSettings
    {
        /// <summary>
        /// The Javascript handler of the HTML content of the calendar.
        /// </summary>
        public string ContentHandler { get; set; }

        /// <summary>
        /// The Javascript handler of the Empty content.
        /// </summary>
        public string EmptyHandler { get; set; }

        /// <summary>
        /// The Javascript handler of the HTML content of the Week Number column.
        /// </summary>
        public string WeekNumberHandler { get; set; }

        /// <summary>
        /// Serializes the current instance including all members.
        /// </summary>
        /// <returns>A <see cref="Dictionary&lt;String, Object&gt;"/> that represents the current instance.</returns>
        public Dictionary<string, object> Serialize() 
        {
            // Starts from SerializeSettings so a subclass can add keys. The branches below then
            // set content, empty and weekNumber, replacing anything it put under those keys.
            var result = SerializeSettings();

            // For each key the precedence is id, then inline string, then handler, and only the
            // first one set is written. The id form reads MultiViewCalendar.IdPrefix, so that
            // reference must be set whenever any *Id is set.
            if (ContentId.HasValue())
            {
                // Prefix and id are joined with no separator. IdPrefix P and ContentId tpl give
                // the expression jQuery('Ptpl').html(), which the browser evaluates.
                result["content"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", this.MultiViewCalendar.IdPrefix, ContentId)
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
                    HandlerName = string.Format("jQuery('{0}{1}').html()", this.MultiViewCalendar.IdPrefix, EmptyId)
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
                    HandlerName = EmptyHandler,
                };
            }

            if (WeekNumberId.HasValue())
            {
                result["weekNumber"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", this.MultiViewCalendar.IdPrefix, WeekNumberId)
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
                    HandlerName = WeekNumberHandler,
                };
            }

            return result;
        }

        /// <summary>
        /// The empty string or HTML content. Applies to each cell.
        /// </summary>
        public string Empty { get; set; }

        /// <summary>
        /// The id of element with Empty content.
        /// </summary>
        public string EmptyId { get; set; }

        /// <summary>
        /// The HTML content of the calendar.
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// The id of element with HTML content of the calendar.
        /// </summary>
        public string ContentId { get; set; }

        /// <summary>
        /// The HTML content of the Week Number column which will be displayed when the calendar is a month view.
        /// </summary>
        public string WeekNumber { get; set; }

        /// <summary>
        /// The id of element with the HTML content of the Week Number column which will be displayed when the calendar is a month view.
        /// </summary>
        public string WeekNumberId { get; set; }

        /// <summary>
        /// MultiViewCalendar instance.
        /// </summary>
        public MultiViewCalendar MultiViewCalendar { get; set; }
        
        /// <summary>
        /// Returns a new empty map, which Serialize then fills.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            return new Dictionary<string, object>();
        }
    }
}
