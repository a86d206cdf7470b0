namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the ColorGradient widget.
    /// </summary>
    public class ColorGradientEventBuilder : EventBuilder
    {
        public ColorGradientEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public ColorGradientEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }
    }
}
