/*
 * Maps Upload client events to handler names. Each method passes its fixed, lowercase client event
 * name and the handler to the base Handler method, then returns this builder. The constructor
 * hands the events dictionary to the base class, and this class adds no state of its own.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the Upload widget.
    /// </summary>
    public class UploadEventBuilder : EventBuilder
    {
        public UploadEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public UploadEventBuilder Cancel(string handler)
        {
            Handler("cancel", handler);
            return this;
        }

        public UploadEventBuilder Clear(string handler)
        {
            Handler("clear", handler);
            return this;
        }

        public UploadEventBuilder Complete(string handler)
        {
            Handler("complete", handler);
            return this;
        }

        public UploadEventBuilder Error(string handler)
        {
            Handler("error", handler);
            return this;
        }

        public UploadEventBuilder Progress(string handler)
        {
            Handler("progress", handler);
            return this;
        }

        public UploadEventBuilder Remove(string handler)
        {
            Handler("remove", handler);
            return this;
        }

        public UploadEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }

        public UploadEventBuilder Success(string handler)
        {
            Handler("success", handler);
            return this;
        }

        /// <summary>
        /// The method named Upload registers the client "upload" event, not the widget. It returns
        /// this event builder, not an UploadBuilder.
        /// </summary>
        public UploadEventBuilder Upload(string handler)
        {
            Handler("upload", handler);
            return this;
        }
    }
}
