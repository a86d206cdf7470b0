namespace Kendo.Mvc.UI
{
    using System.Text;
    using Newtonsoft.Json;

    /// <summary>
    /// Builds the markup of a client-side template for items of type <typeparamref name="TModel"/>.
    /// </summary>
    public class TemplateBuilder<TModel>
    {
        private readonly StringBuilder markup = new StringBuilder();

        /// <summary>
        /// Appends markup (which may hold client template expressions) to the template.
        /// </summary>
        public TemplateBuilder<TModel> AddHtml(string html)
        {
            markup.Append(html);

            return this;
        }

        /// <summary>
        /// The template as a JavaScript string expression, ready to be set as a template handler.
        /// </summary>
        public string ToHtmlString()
        {
            return JsonConvert.ToString(markup.ToString(), '"', StringEscapeHandling.EscapeHtml);
        }

        public override string ToString()
        {
            return ToHtmlString();
        }
    }
}
