/*
 * Each method hands a fixed client event name and the given handler string to the inherited
 * Handler method. It acts on the Events dictionary that DropDownTreeBuilder.Events supplies.
 * Methods return this builder, so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the DropDownTree widget.
    /// </summary>
    public class DropDownTreeEventBuilder : EventBuilder
    {
        public DropDownTreeEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public DropDownTreeEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public DropDownTreeEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }

        public DropDownTreeEventBuilder DataBound(string handler)
        {
            // The key is dataBound in camel case. The literal must match the client event name
            // exactly.
            Handler("dataBound", handler);
            return this;
        }

        public DropDownTreeEventBuilder Filtering(string handler)
        {
            Handler("filtering", handler);
            return this;
        }

        public DropDownTreeEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public DropDownTreeEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }
    }
}
