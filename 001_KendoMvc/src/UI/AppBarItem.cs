namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One item of the AppBar: a content item with a template, or a spacer.
    /// </summary>
    public class AppBarItem : JsonObject
    {
        public AppBarItemType? Type { get; set; }

        public string ClassName { get; set; }

        public string Width { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Type.HasValue)
            {
                json["type"] = Type.Serialize();
            }

            if (ClassName.HasValue())
            {
                json["className"] = ClassName;
            }

            if (Width.HasValue())
            {
                json["width"] = Width;
            }

            // The template id wins over the handler, the handler over the inline template.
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
        }
    }
}
