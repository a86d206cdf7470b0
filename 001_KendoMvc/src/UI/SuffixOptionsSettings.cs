namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The suffix adornment of an input: an icon (a name, or icon settings), a template and a separator.
    /// </summary>
    public class SuffixOptionsSettings : JsonObject
    {
        public SuffixOptionsSettings()
        {
            IconSettings = new SuffixOptionsIconSettings();
        }

        public string Icon { get; set; }

        public SuffixOptionsIconSettings IconSettings { get; private set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public bool? Separator { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // An icon name wins over the icon settings.
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                var icon = IconSettings.ToJson();
                if (icon.Any())
                {
                    json["icon"] = icon;
                }
            }

            // A template id wins over a handler, a handler over an inline template.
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

            if (Separator.HasValue)
            {
                json["separator"] = Separator;
            }
        }
    }
}
