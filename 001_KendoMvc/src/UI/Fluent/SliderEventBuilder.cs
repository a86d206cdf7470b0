/*
 * Registers the slider's client events by calling the inherited Handler with a fixed key on the
 * dictionary given to the constructor. Each event accepts either a handler name as a string or a
 * Func<object, object>, and both overloads pass the same key. Every method returns this, so
 * registrations chain.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class SliderEventBuilder : EventBuilder
    {
        public SliderEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public SliderEventBuilder Change(System.Func<object, object> handlerName)
        {
            Handler("change", handlerName);
            return this;
        }
        public SliderEventBuilder Change(string handlerName)
        {
            Handler("change", handlerName);
            return this;
        }

        public SliderEventBuilder Slide(System.Func<object, object> handlerName)
        {
            Handler("slide", handlerName);
            return this;
        }
        public SliderEventBuilder Slide(string handlerName)
        {
            Handler("slide", handlerName);
            return this;
        }

        /// <summary>
        /// Only the KendoKeydown overloads are virtual, so a subclass can change how this event
        /// alone is registered.
        /// </summary>
        public virtual SliderEventBuilder KendoKeydown(System.Func<object, object> handler)
        {
            Handler("kendoKeydown", handler);
            return this;
        }
        public virtual SliderEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);
            return this;
        }
    }
}
