/*
 * Renders a TimezoneEditor as a div carrying its name, id, unobtrusive validation attributes and
 * custom HTML attributes, adding the input-validation-error class whenever the component reports
 * itself invalid.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    public class TimezoneEditorHtmlBuilder
    {
        public TimezoneEditor Component { get; private set; }

        public TimezoneEditorHtmlBuilder(TimezoneEditor component)
        {
            Component = component;
        }

        public IHtmlNode Build()
        {
            IHtmlNode html = new HtmlElement("div")
                .Attributes(new { name = Component.Name, id = Component.Id })
                .Attributes(Component.GetUnobtrusiveValidationAttributes())
                .Attributes(Component.HtmlAttributes)
                .ToggleClass("input-validation-error", !Component.IsValid());

            return html;
        }
    }
}
