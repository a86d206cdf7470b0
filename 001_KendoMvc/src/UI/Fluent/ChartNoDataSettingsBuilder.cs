/*
 * Fluent builder for the chart's no-data template. Template and TemplateView both write Template,
 * so the later call wins. TemplateHandler and the generic Template overload both write
 * TemplateHandler. TemplateId is stored separately and changes neither of them.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Html;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc.Rendering;

    using Infrastructure;

    public class ChartNoDataSettingsBuilder
    {
        public ChartNoDataSettingsBuilder(ChartNoDataSettings container)
        {
            Container = container;
        }

        protected ChartNoDataSettings Container
        {
            get;
            private set;
        }

        public ChartNoDataSettingsBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public ChartNoDataSettingsBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        /// <summary>
        /// Renders the HTML content to a string at call time and stores it as Template, replacing
        /// any string passed to Template(string).
        /// </summary>
        public ChartNoDataSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            Container.Template = templateView.ToHtmlString();
            return this;
        }

        public ChartNoDataSettingsBuilder TemplateHandler(string templateHandler)
        {
            Container.TemplateHandler = templateHandler;
            return this;
        }

        /// <summary>
        /// Unlike Template(string), this overload writes the rendered markup to TemplateHandler,
        /// not Template, so it replaces any earlier TemplateHandler value.
        /// </summary>
        public ChartNoDataSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            Container.TemplateHandler = template.ToHtmlString();
            return this;
        }
    }
}
