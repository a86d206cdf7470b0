/*
 * Turns the prefix adornment of a masked text box into the dictionary the client widget reads.
 * Serialize delegates to the overridable SerializeSettings, which adds a key only when its source
 * is set. The icon goes in as a plain name or as the nested icon settings, the template as a page
 * element lookup, a named handler or inline markup, and the separator as a flag.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The prefix adornment of a masked text box: an icon, a template and a separator.
    /// </summary>
    public class MaskedTextBoxPrefixOptionsSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Icon { get; set; }

        public MaskedTextBoxPrefixOptionsIconSettings IconSettings { get; } = new MaskedTextBoxPrefixOptionsIconSettings();

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public bool? Separator { get; set; }

        public MaskedTextBox MaskedTextBox { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // An icon name wins over the icon settings.
            if (Icon?.HasValue() == true)
            {
                settings["icon"] = Icon;
            }
            else
            {
                var icon = IconSettings.Serialize();
                // Icon settings with neither name nor variant come back empty, so no icon key is
                // written in that case.
                if (icon.Any())
                {
                    settings["icon"] = icon;
                }
            }

            // A template id wins over a handler, a handler over an inline template.
            if (TemplateId.HasValue())
            {
                // With TemplateId "tpl" and a MaskedTextBox whose IdPrefix is "#", the handler is
                // jQuery('#tpl').html(). With no MaskedTextBox set, "#" is used.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", MaskedTextBox?.IdPrefix ?? "#", TemplateId) };
            }
            else if (TemplateHandler.HasValue())
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            if (Separator.HasValue)
            {
                settings["separator"] = Separator;
            }

            return settings;
        }
    }
}
