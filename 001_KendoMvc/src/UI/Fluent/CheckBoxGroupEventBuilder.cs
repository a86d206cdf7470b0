/*
 * Records checkbox-group event handlers. Change, Focus and Select each pass a fixed event key and
 * the handler string to the base Handler method over the wrapped events dictionary, then return
 * the builder for chaining.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class CheckBoxGroupEventBuilder : EventBuilder
    {
        public CheckBoxGroupEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public CheckBoxGroupEventBuilder Change(string handler)
        {
            Handler("change", handler);

            return this;
        }

        public CheckBoxGroupEventBuilder Focus(string handler)
        {
            Handler("focus", handler);

            return this;
        }

        public CheckBoxGroupEventBuilder Select(string handler)
        {
            Handler("select", handler);

            return this;
        }
    }
}
