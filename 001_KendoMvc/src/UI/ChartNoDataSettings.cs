namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// What the chart shows when it has no data: a template given inline, by the id of a script
    /// element, or as a client handler.
    /// </summary>
    public class ChartNoDataSettings
    {
        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // An id wins over a handler, and a handler over an inline template.
            if (TemplateId.HasValue())
            {
                result["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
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
