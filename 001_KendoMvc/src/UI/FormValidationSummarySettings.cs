namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The validation summary of a form: on or off, the element it goes in and its template.
    /// Serialize gives false when switched off and true when on with nothing else set.
    /// </summary>
    public class FormValidationSummarySettings
    {
        public bool? Enabled { get; set; }

        public string Container { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public object Serialize()
        {
            if (Enabled == false)
            {
                return false;
            }

            var json = new Dictionary<string, object>();

            if (Container.HasValue())
            {
                json["container"] = Container;
            }

            if (TemplateId.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            }
            else if (TemplateHandler.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (Template.HasValue())
            {
                json["template"] = Template;
            }

            if (json.Count == 0)
            {
                return Enabled == true ? (object)true : null;
            }

            return json;
        }
    }
}
