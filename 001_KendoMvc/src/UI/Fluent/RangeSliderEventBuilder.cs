/*
 * Collects client-side event handlers for the range slider into the dictionary given to the
 * constructor, which is passed straight to EventBuilder. Each method calls the inherited Handler
 * with a fixed event key and returns this, so calls can be chained.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;

namespace Kendo.Mvc.UI.Fluent
{
    public class RangeSliderEventBuilder : EventBuilder
    {
        public RangeSliderEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        /// <summary>
        /// The delegate overload and the string overload of each event pass the same key, so both
        /// name the same client event.
        /// </summary>
        public RangeSliderEventBuilder Change(System.Func<object, object> handlerName)
        {
            Handler("change", handlerName);
            return this;
        }
        public RangeSliderEventBuilder Change(string handlerName)
        {
            Handler("change", handlerName);
            return this;
        }

        public RangeSliderEventBuilder Slide(System.Func<object, object> handlerName)
        {
            Handler("slide", handlerName);
            return this;
        }
        public RangeSliderEventBuilder Slide(string handlerName)
        {
            Handler("slide", handlerName);
            return this;
        }
    }
}
