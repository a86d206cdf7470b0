/*
 * Builds the wrapper element for a date range picker: an overridable factory creates the element
 * for the given tag, then Build adds the role, id and the component's HTML attributes, plus a
 * start/end binding. AddEventAttributes is a separate helper that Build does not call, turning
 * event handler names into data- attributes.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Generates HTML to be used for the DateRangePicker wrapper element
    /// </summary>
    public class DateRangePickerHtmlBuilder
    {
        private readonly DateRangePicker component;

        public DateRangePickerHtmlBuilder(DateRangePicker component)
        {
            this.component = component;
        }

        /// <summary>
        /// Builds the daterangepicker wrapper element.
        /// </summary>
        public IHtmlNode Build(string tag)
        {
            IHtmlNode container = CreateElement(tag);

            container.Attribute("data-role", "daterangepicker")
                     .Attribute("id", component.Id)
                     .Attributes(component.HtmlAttributes);

            string start = component.StartField;
            string end = component.EndField;

            // The binding is written only when both field names are set, e.g. "from" and "to" give
            // "start:from, end:to".
            if (start.HasValue() && end.HasValue())
            {
                container.Attribute("data-bind", "start:{0}, end:{1}".FormatWith(start, end));
            }

            return container;
        }

        /// <summary>
        /// Subclasses can override this to supply a different node.
        /// </summary>
        protected virtual IHtmlNode CreateElement(string tag)
        {
            return new HtmlElement(tag);
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (KeyValuePair<string, object> kvp in events)
            {
                var clientHandler = kvp.Value as ClientHandlerDescriptor;

                // An event key such as "change" becomes "data-change".
                var attributeName = "data-" + kvp.Key;

                // Handlers without a name add no attribute.
                if (clientHandler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, clientHandler.HandlerName);
                }
            }
        }
    }
}
