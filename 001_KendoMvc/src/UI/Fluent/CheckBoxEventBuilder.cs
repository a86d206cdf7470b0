/*
 * Records a change-event handler through the base Handler method on the wrapped events dictionary,
 * and returns itself so calls chain.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class CheckBoxEventBuilder : EventBuilder
    {
        public CheckBoxEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public CheckBoxEventBuilder Change(string handler)
        {
            Handler("change", handler);

            return this;
        }
    }
}
