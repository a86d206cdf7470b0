/*
 * Turns a text area's prefix options into a dictionary of client option names. Only values that
 * were set are added, so an untouched instance gives an empty dictionary. Serialize hands off to
 * the virtual SerializeSettings, which picks one template source, one icon form and an optional
 * separator.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class TextAreaPrefixOptionsSettings
    {
        public TextAreaPrefixOptionsIconSettings IconSettings { get; } = new TextAreaPrefixOptionsIconSettings();

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public string Icon { get; set; }

        public bool? Separator { get; set; }

        public TextArea TextArea { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // TemplateId wins over TemplateHandler, which wins over Template, so at most one
            // "template" entry is written. With IdPrefix "#" and TemplateId "tpl" the handler name
            // becomes jQuery('#tpl').html(). TextArea must be set on this path because it is
            // dereferenced.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", TextArea.IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                settings["template"] = Template;
            }

            // A non-empty Icon string replaces the nested icon settings. IconSettings is
            // serialized only when Icon is null or fails HasValue, and an empty result adds no
            // "icon" key.
            if (Icon != null && Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else
            {
                var iconSettings = IconSettings.Serialize();

                if (iconSettings.Any())
                {
                    settings["icon"] = iconSettings;
                }
            }

            // Both true and false are written; only a null Separator is left out.
            if (Separator.HasValue)
            {
                settings["separator"] = Separator;
            }

            return settings;
        }
    }
}
