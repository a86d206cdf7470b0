using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendInactiveItemsLabelsSettings.
    /// </summary>
    public class ChartLegendInactiveItemsLabelsSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendInactiveItemsLabelsSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendInactiveItemsLabelsSettingsBuilder(ChartLegendInactiveItemsLabelsSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendInactiveItemsLabelsSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the color of the item labels.
        /// </summary>
        public ChartLegendInactiveItemsLabelsSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// Configures the font of the item labels text.
        /// </summary>
        public ChartLegendInactiveItemsLabelsSettingsBuilder<T> Font(string value)
        {
            this.Container.Font = value;

            return this;
        }

        /// <summary>
        /// Configures the template which renders the labels of the legend items.
        /// </summary>
        public ChartLegendInactiveItemsLabelsSettingsBuilder<T> Template(string value)
        {
            // Template and TemplateView write the same property, so whichever runs last wins;
            // neither clears TemplateId or TemplateHandler.
            this.Container.Template = value;

            return this;
        }

        /// <summary>
        /// The id of the element that contains the Kendo template.
        /// </summary>
        public ChartLegendInactiveItemsLabelsSettingsBuilder<T> TemplateId(string templateId)
        {
            this.Container.TemplateId = templateId;

            return this;
        }

        /// <summary>
        /// Sets the template from the content of a partial view.
        /// </summary>
        public ChartLegendInactiveItemsLabelsSettingsBuilder<T> TemplateView(IHtmlContent templateView)
        {
            // The partial view is turned into a string once, when this method runs, and the result
            // is stored in Template.
            this.Container.Template = templateView.PartialViewToString();

            return this;
        }

        /// <summary>
        /// The ID of the JavaScript function that provides the template.
        /// </summary>
        public ChartLegendInactiveItemsLabelsSettingsBuilder<T> TemplateHandler(string templateHandler)
        {
            // TemplateHandler and the generic Template overload write the same property, so the
            // later call replaces the earlier one.
            this.Container.TemplateHandler = templateHandler;

            return this;
        }

        /// <summary>
        /// Sets the template which renders the dataItem in the label.
        /// </summary>
        public ChartLegendInactiveItemsLabelsSettingsBuilder<T> Template<TModel>(TemplateBuilder<TModel> template)
        {
            // Unlike Template(string), this overload stores the builder's string form in
            // TemplateHandler, not in Template.
            this.Container.TemplateHandler = template.ToString();

            return this;
        }
    }
}
