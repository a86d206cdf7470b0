using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the client-side (JSON) serialization of the Content prefixOptions setting.
    /// </summary>
    public class MultiSelectPrefixOptionsSettings
    {
        /// <summary>
        /// Processes the specified value.
        /// </summary>
        /// <returns>Serialized representation of the Content prefixOptions setting.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Public entry point. Subclasses change the output by overriding SerializeSettings.
            return SerializeSettings();
        }

        /// <summary>Gets or sets the value for icon.</summary>
        /// <value>icon.</value>
        public string Icon { get; set; }

        /// <summary>Gets the icon settings.</summary>
        /// <value>The icon settings.</value>
        public MultiSelectPrefixOptionsIconSettings IconSettings { get; } = new MultiSelectPrefixOptionsIconSettings();

        /// <summary>Gets or sets the value for template.</summary>
        /// <value>template.</value>
        public string Template { get; set; }

        /// <summary>Gets or sets the value for templateId.
        ///
        /// The identifier of the template </summary>
        /// <value>id.</value>
        public string TemplateId { get; set; }

        /// <summary>Gets or sets the value for template.</summary>
        /// <value>template.</value>
        public string TemplateHandler { get; set; }

        /// <summary>Gets or sets the value for separator.
        ///
        /// Configures the visibility of the separator between the content of the prefixOptions and the input.</summary>
        /// <value>separator.</value>
        public bool? Separator { get; set; }

        /// <summary>Gets or sets the <see cref="Kendo.Mvc.UI.MultiSelect">Kendo.Mvc.UI.MultiSelect</see> instance.</summary>
        /// <value>The target <see cref="Kendo.Mvc.UI.MultiSelect">Kendo.Mvc.UI.MultiSelect</see>.</value>
        public MultiSelect MultiSelect { get; set; }

        /// <summary>
        /// Serializes the Content prefixOptions settings.
        /// </summary>
        /// <returns>Serialized representation of the Content prefixOptions setting.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {

            var json = new Dictionary<string, object>();

            // A string icon wins over IconSettings, so "icon" is never written from both sources.
            if (Icon?.HasValue() == true) {
                json["icon"] = Icon;
            } else {
            // IconSettings is created with this object and has no setter, so it is never null
            // here.
            var icon = IconSettings.Serialize();

            // An empty result means nothing was set on the icon settings, and the key is left out.
            if (icon.Any()) {
                json["icon"] = icon;
            }
            }

            // The order of priority is TemplateId, then TemplateHandler, then Template. Only the
            // first non-empty one is written.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // MultiSelect must be set, or this throws. For example, with IdPrefix "#" and
                // TemplateId "tpl", the handler text is jQuery('#tpl').html(), which reads that
                // element's markup on the client.
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", this.MultiSelect.IdPrefix, TemplateId) };
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                json["template"] = Template;
            }

           // Separator is written whenever it is set, including false.
           if (Separator.HasValue) {
               json["separator"] = Separator;
            }

            return json;
        }
    }
}
