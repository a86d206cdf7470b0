namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The labels of the chart legend: their color, font, margin, padding and template.
    /// </summary>
    public class ChartLegendLabelsSettings<T> where T : class
    {
        public string Color { get; set; }

        public string Font { get; set; }

        public ChartLegendLabelsMarginSettings<T> Margin { get; } = new ChartLegendLabelsMarginSettings<T>();

        public ChartLegendLabelsPaddingSettings<T> Padding { get; } = new ChartLegendLabelsPaddingSettings<T>();

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public Chart<T> Chart { get; set; }

        /// <summary>
        /// Only the options that are set are written. One template is written: the template id
        /// (read from the element of that id on the page) first, then the handler, then the text.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Font.HasValue())
            {
                result["font"] = Font;
            }

            var margin = Margin.Serialize();
            if (margin.Count > 0)
            {
                result["margin"] = margin;
            }

            var padding = Padding.Serialize();
            if (padding.Count > 0)
            {
                result["padding"] = padding;
            }

            if (TemplateId.HasValue())
            {
                result["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", Chart.IdPrefix, TemplateId) };
            }
            else if (TemplateHandler.HasValue())
            {
                result["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (Template.HasValue())
            {
                result["template"] = Template;
            }

            return result;
        }
    }
}
