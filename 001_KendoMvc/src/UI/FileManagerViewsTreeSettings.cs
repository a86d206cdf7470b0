using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The folder tree view of the file manager: the template of its items.
    /// </summary>
    public class FileManagerViewsTreeSettings : JsonObject
    {
        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // The first of the template id, the template and the template handler that is set.
            if (TemplateId.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            }
            else if (Template.HasValue())
            {
                json["template"] = Template;
            }
            else if (TemplateHandler.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
        }
    }
}
