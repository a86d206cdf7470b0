using System;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendLabelsSettings.
    /// </summary>
    public class ChartLegendLabelsSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendLabelsSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendLabelsSettingsBuilder(ChartLegendLabelsSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendLabelsSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the foreground color of the item labels used to render the title text.
        /// Accepts any color that can be specified using CSS.
        /// </summary>
        public ChartLegendLabelsSettingsBuilder<T> Color(string value)
        {
            // Color and Font are stored as plain strings without validation.
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// Configures the typography of the item labels.
        /// </summary>
        public ChartLegendLabelsSettingsBuilder<T> Font(string value)
        {
            this.Container.Font = value;

            return this;
        }

        /// <summary>
        /// Defines the margin of the item labels.
        /// </summary>
        public ChartLegendLabelsSettingsBuilder<T> Margin(Action<ChartLegendLabelsMarginSettingsBuilder<T>> configurator)
        {
            // The margin settings take the labels' chart reference before the configurator runs; a
            // null configurator throws after that copy.
            this.Container.Margin.Chart = this.Container.Chart;
            configurator(new ChartLegendLabelsMarginSettingsBuilder<T>(this.Container.Margin));

            return this;
        }

        /// <summary>
        /// Defines the padding of the item labels.
        /// </summary>
        public ChartLegendLabelsSettingsBuilder<T> Padding(Action<ChartLegendLabelsPaddingSettingsBuilder<T>> configurator)
        {
            // Padding follows the same order as Margin: chart reference first, then the callback.
            this.Container.Padding.Chart = this.Container.Chart;
            configurator(new ChartLegendLabelsPaddingSettingsBuilder<T>(this.Container.Padding));

            return this;
        }

        /// <summary>
        /// Configures the template which renders the labels of the legend items.
        /// </summary>
        public ChartLegendLabelsSettingsBuilder<T> Template(string value)
        {
            // Template(string) and TemplateView both write Template, so the later call replaces
            // the earlier one; TemplateId and TemplateHandler are left alone.
            this.Container.Template = value;

            return this;
        }

        /// <summary>
        /// The id of the element that contains the Kendo template.
        /// </summary>
        public ChartLegendLabelsSettingsBuilder<T> TemplateId(string templateId)
        {
            this.Container.TemplateId = templateId;

            return this;
        }

        /// <summary>
        /// Sets the template from the content of a partial view.
        /// </summary>
        public ChartLegendLabelsSettingsBuilder<T> TemplateView(IHtmlContent templateView)
        {
            // The partial view is rendered to a string once, at call time, and stored in Template.
            this.Container.Template = templateView.PartialViewToString();

            return this;
        }

        /// <summary>
        /// The ID of the JavaScript function that provides the template.
        /// </summary>
        public ChartLegendLabelsSettingsBuilder<T> TemplateHandler(string templateHandler)
        {
            this.Container.TemplateHandler = templateHandler;

            return this;
        }

        /// <summary>
        /// Sets the template which renders the dataItem in the label.
        /// </summary>
        public ChartLegendLabelsSettingsBuilder<T> Template<TModel>(TemplateBuilder<TModel> template)
        {
            // This overload writes TemplateHandler, the same property as TemplateHandler(string),
            // not Template.
            this.Container.TemplateHandler = template.ToString();

            return this;
        }
    }
}
