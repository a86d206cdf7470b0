namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the ColorPalette widget.
    /// </summary>
    public class ColorPaletteEventBuilder : EventBuilder
    {
        public ColorPaletteEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public ColorPaletteEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }
    }
}
