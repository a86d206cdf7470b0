using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the object used to create TagHelpers
    /// </summary>
    public class RecurrenceEditorHtmlBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecurrenceEditorHtmlBuilder"/> class.
        /// </summary>
        public RecurrenceEditorHtmlBuilder(RecurrenceEditor component)
        {
            Component = component;
        }

        /// <summary>
        /// The <see cref="RecurrenceEditor"/> instance this helper renders.
        /// </summary>
        public RecurrenceEditor Component { get; private set; }

        public IHtmlNode Build()
        {
            Component.GetValue<string>(Component.Value);

            // Name and id come from the component. Validation attributes are applied next, then
            // user HtmlAttributes. The input-validation-error class is added only when IsValid
            // returns false.
            var html = new HtmlElement("div")
                .Attributes(new { name = Component.Name, id = Component.Id })
                .Attributes(Component.GetUnobtrusiveValidationAttributes())
                .Attributes(Component.HtmlAttributes)
                .ToggleClass("input-validation-error", !Component.IsValid());

            return html;
        }
    }
}
