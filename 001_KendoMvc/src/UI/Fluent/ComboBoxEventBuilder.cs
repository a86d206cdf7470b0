/*
 * Attaches named client-side handlers to ComboBox events. Each method passes a fixed event key and
 * the caller's handler string to the base Handler and returns this builder, so several events can
 * be set in one chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the ComboBox widget.
    /// </summary>
    public class ComboBoxEventBuilder : EventBuilder
    {
        public ComboBoxEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <summary>
        /// The handler string is passed through unchanged, with no null or empty check here.
        /// </summary>
        public ComboBoxEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public ComboBoxEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }

        /// <summary>
        /// The key uses the mixed-case literal "dataBound", unlike the single-word lower-case keys
        /// used elsewhere in this builder.
        /// </summary>
        public ComboBoxEventBuilder DataBound(string handler)
        {
            Handler("dataBound", handler);
            return this;
        }

        /// <summary>
        /// Filtering and Change use different keys, so their handlers are registered separately.
        /// </summary>
        public ComboBoxEventBuilder Filtering(string handler)
        {
            Handler("filtering", handler);
            return this;
        }

        public ComboBoxEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public ComboBoxEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }

        /// <summary>
        /// Cascade registers under its own "cascade" key, separate from Change, even though the
        /// cascading fields are configured in ComboBoxBuilder.
        /// </summary>
        public ComboBoxEventBuilder Cascade(string handler)
        {
            Handler("cascade", handler);
            return this;
        }
    }
}
