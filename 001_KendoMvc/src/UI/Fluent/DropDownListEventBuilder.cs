/*
 * Each method pairs a fixed client event name with the handler string and hands both to the
 * inherited Handler method. The dictionary given to the constructor is the component's own Events
 * collection, passed in by DropDownListBuilder.Events. Every method returns this builder, so
 * several events can be wired in one chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the DropDownList widget.
    /// </summary>
    public class DropDownListEventBuilder : EventBuilder
    {
        public DropDownListEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public DropDownListEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public DropDownListEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }

        public DropDownListEventBuilder DataBound(string handler)
        {
            // The literal is the key passed on. It must match the client event name exactly,
            // including case, as in dataBound.
            Handler("dataBound", handler);
            return this;
        }

        public DropDownListEventBuilder Filtering(string handler)
        {
            Handler("filtering", handler);
            return this;
        }

        public DropDownListEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public DropDownListEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }

        public DropDownListEventBuilder Cascade(string handler)
        {
            Handler("cascade", handler);
            return this;
        }
    }
}
