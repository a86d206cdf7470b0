/*
 * Maps each TreeList client event to the name of a client function. Every method passes a fixed
 * client event name, such as "dataBound" for DataBound, together with the handler to the base
 * Handler method, then returns this builder for chaining. The events dictionary received by the
 * constructor is handed to the base class, and this class adds no state of its own.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Names the client functions that handle the TreeList events.
    /// </summary>
    public class TreeListEventBuilder : EventBuilder
    {
        public TreeListEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public TreeListEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        /// <summary>
        /// The .NET method names are PascalCase while the event names passed to Handler are
        /// camelCase, so DataBound registers "dataBound" and DataBinding registers "dataBinding".
        /// </summary>
        public TreeListEventBuilder DataBound(string handler)
        {
            Handler("dataBound", handler);
            return this;
        }

        public TreeListEventBuilder DataBinding(string handler)
        {
            Handler("dataBinding", handler);
            return this;
        }

        public TreeListEventBuilder Edit(string handler)
        {
            Handler("edit", handler);
            return this;
        }

        public TreeListEventBuilder Save(string handler)
        {
            Handler("save", handler);
            return this;
        }

        public TreeListEventBuilder Remove(string handler)
        {
            Handler("remove", handler);
            return this;
        }

        public TreeListEventBuilder Expand(string handler)
        {
            Handler("expand", handler);
            return this;
        }

        public TreeListEventBuilder Collapse(string handler)
        {
            Handler("collapse", handler);
            return this;
        }
    }
}
