/*
 * Attaches named client-side handlers to ColorPicker events. Each method passes a fixed event key
 * and the caller's handler string to the base Handler and returns this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the ColorPicker widget.
    /// </summary>
    public class ColorPickerEventBuilder : EventBuilder
    {
        public ColorPickerEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <summary>
        /// The key "change" is a fixed lower-case literal. The handler string is passed through
        /// unchanged.
        /// </summary>
        public ColorPickerEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public ColorPickerEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }

        /// <summary>
        /// Open and Close register under separate keys, so setting one does not affect the other.
        /// </summary>
        public ColorPickerEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public ColorPickerEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }
    }
}
