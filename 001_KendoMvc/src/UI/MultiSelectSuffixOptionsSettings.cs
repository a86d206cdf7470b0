using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the client-side (JSON) serialization of the Content suffixOptions setting.
    /// </summary>
    public class MultiSelectSuffixOptionsSettings
    {
        /// <summary>
        /// Processes the specified value.
        /// </summary>
        /// <returns>Serialized representation of the Content suffixOptions setting.</returns>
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
        public MultiSelectSuffixOptionsIconSettings IconSettings { get; } = new MultiSelectSuffixOptionsIconSettings();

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
        /// Configures the visibility of the separator between the content of the suffixOptions and the input.</summary>
        /// <value>separator.</value>
        public bool? Separator { get; set; }

        /// <summary>Gets or sets the <see cref="Kendo.Mvc.UI.MultiSelect">Kendo.Mvc.UI.MultiSelect</see> instance.</summary>
        /// <value>The target <see cref="Kendo.Mvc.UI.MultiSelect">Kendo.Mvc.UI.MultiSelect</see>.</value>
        public MultiSelect MultiSelect { get; set; }

        /// <summary>
        /// Serializes the Content suffixOptions settings.
        /// </summary>
        /// <returns>Serialized representation of the Content suffixOptions setting.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {

            var json = new Dictionary<string, object>();

            // The string icon takes precedence. IconSettings is serialized only when Icon has no
            // value.
            if (Icon?.HasValue() == true) {
                json["icon"] = Icon;
            } else {
            // IconSettings is initialized with the object and cannot be replaced, so it is never
            // null.
            var icon = IconSettings.Serialize();

            // If nothing was set on the icon settings, no "icon" key is written.
            if (icon.Any()) {
                json["icon"] = icon;
            }
            }

            // TemplateId beats TemplateHandler, which beats Template. Later ones are ignored once
            // an earlier one is non-empty.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // This requires the MultiSelect reference, or it throws. For example, with
                // IdPrefix "#" and TemplateId "tpl", the text is jQuery('#tpl').html(), which
                // reads the element's markup when evaluated.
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

           // False is written too, since only an unset value is skipped.
           if (Separator.HasValue) {
               json["separator"] = Separator;
            }

            return json;
        }
    }
}
