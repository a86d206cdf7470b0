/*
 * Configures the labels of an arc gauge scale through chained calls that write onto one settings
 * object held by reference. Plain values such as colors, font, format, visibility and position are
 * set directly. Border, margin and padding are filled in by invoking the caller's delegate right
 * away with a child builder over the matching sub-object. Four methods write the two template
 * fields, and each one overwrites its field, so the last call to reach a field decides its value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Html;
    using Kendo.Mvc.Extensions;
    using System;
	using Microsoft.AspNetCore.Mvc.Rendering;
	using System.IO;

	public class ArcGaugeScaleLabelsSettingsBuilder : IHideObjectMembers
    {
        private readonly ArcGaugeScaleLabelsSettings container;

        public ArcGaugeScaleLabelsSettingsBuilder(ArcGaugeScaleLabelsSettings settings)
        {
            container = settings;
        }

        public ArcGaugeScaleLabelsSettingsBuilder Background(string value)
        {
            container.Background = value;

            return this;
        }

        /// <summary>
        /// The delegate is invoked before this method returns, so a null configurator throws here.
        /// </summary>
        public ArcGaugeScaleLabelsSettingsBuilder Border(Action<ArcGaugeScaleLabelsBorderSettingsBuilder> configurator)
        {
            configurator(new ArcGaugeScaleLabelsBorderSettingsBuilder(container.Border));
			
            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder Font(string value)
        {
            container.Font = value;

            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder Format(string value)
        {
            container.Format = value;

            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder Margin(Action<ArcGaugeScaleLabelsMarginSettingsBuilder> configurator)
        {
            configurator(new ArcGaugeScaleLabelsMarginSettingsBuilder(container.Margin));
			
            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder Padding(Action<ArcGaugeScaleLabelsPaddingSettingsBuilder> configurator)
        {
            configurator(new ArcGaugeScaleLabelsPaddingSettingsBuilder(container.Padding));
			
            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder Template(string value)
        {
            container.Template = value;

            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder TemplateId(string value)
        {
            // TemplateId is stored on its own; Template and TemplateHandler are left untouched.
            container.TemplateId = value;

            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder TemplateView(IHtmlContent value)
        {
            // Writes the same Template field as Template(string), converting the HTML content to
            // text at the moment of the call.
            container.Template = value.ToHtmlString();

            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder TemplateHandler(string value)
        {
            // TemplateHandler is separate from Template and TemplateId, and setting it leaves the
            // other two as they were.
            container.TemplateHandler = value;

            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // This generic overload stores into TemplateHandler, not Template, even though it
            // shares the Template name with the string overload.
            container.TemplateHandler = template.ToHtmlString();

            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder Visible(bool value)
        {
            container.Visible = value;

            return this;
        }

        public ArcGaugeScaleLabelsSettingsBuilder Position(ArcGaugeScaleLabelsPosition value)
        {
            container.Position = value;

            return this;
        }
    }
}
