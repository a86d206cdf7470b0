namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the base for the task board with all common HTML attributes.
    /// </summary>
    /// <typeparam name="TCard">The model type for a card.</typeparam>
    /// <typeparam name="TColumn">The model type for a column.</typeparam>
    public class TaskBoardHtmlBuilder<TCard, TColumn>
         where TCard : class
        where TColumn : class
    {
        private readonly TaskBoard<TCard, TColumn> component;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBoardHtmlBuilder{TCard, TColumn}" /> class with the specified component.
        /// </summary>
        /// <param name="component">The component.</param>
        public TaskBoardHtmlBuilder(TaskBoard<TCard, TColumn> component)
        {
            this.component = component;
        }

        /// <summary>
        /// Builds a TaskBoard element that is the basis of the HTML representation of the MVC wrapper object.
        /// </summary>
        public IHtmlNode Build()
        {
            // Derived builders can change the tag by overriding CreateElement; the same attributes
            // are added whatever tag it returns.
            var wrapper = CreateElement();

            // data-role and id are set before the component's HtmlAttributes are applied.
            wrapper
                .Attribute("data-role", "taskboard")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return wrapper;
        }

        /// <summary>
        /// When overridden in a derived class, instantiates the DOM representation of the element associated with the widget.
        /// </summary>
        /// <returns>An HtmlElement with the corresponding HTML tag.</returns>
        protected virtual IHtmlNode CreateElement()
        {
            // The default root element is a div.
            return new HtmlElement("div");
        }

        /// <summary>
        /// Generates the HTML data-* attributes for the kendo configuration's events.
        /// </summary>
        /// <param name="html">The HTML element.</param>
        /// <param name="events">The kendo configuration's events.</param>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            // Each event becomes a data-<key> attribute holding the handler name, e.g. key
            // "change" with handler "onChange" gives data-change="onChange".
            foreach (var e in events)
            {
                var handler = e.Value as ClientHandlerDescriptor;

                var name = "data-" + e.Key;

                // An entry whose handler has no name adds no attribute.
                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(name, handler.HandlerName);
                }
            }
        }
    }
}
