using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendInactiveItemsLabelsSettings</b> serialization class
    /// </summary>
    public class ChartLegendInactiveItemsLabelsSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendInactiveItemsLabelsSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        public Dictionary<string, object> Serialize()
        {
            // Delegates to the virtual SerializeSettings.
            return SerializeSettings();
        }

        /// <summary>
        /// The text color of the inactive legend item labels.
        /// </summary>
        public string? Color { get; set; }
    
        /// <summary>
        /// The font style of the inactive legend item labels.
        /// </summary>
        public string? Font { get; set; }
    
        /// <summary>
        /// The template which renders the labels.
        /// </summary>
        public string? Template { get; set; }
    
        /// <summary>
        /// The id of the element that holds the label template.
        /// </summary>
        public string? TemplateId { get; set; }
    
        /// <summary>
        /// The name of the client-side handler that renders the labels.
        /// </summary>
        public string? TemplateHandler { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendInactiveItemsLabelsSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() ?? false)
            {
                result["color"] = Color;
            }
            if (Font?.HasValue() ?? false)
            {
                result["font"] = Font;
            }
            // The three template sources share one "template" key and are checked in this order:
            // TemplateId, then TemplateHandler, then Template. When several are set, only the
            // first one is used. An empty string counts as unset for all three.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // Chart must be assigned before serializing with a TemplateId, because the !
                // operator does not check it. With IdPrefix "#" and TemplateId "legendTmpl", the
                // handler is jQuery('#legendTmpl').html(), which reads the element's HTML in the
                // browser.
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", Chart!.IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                // A plain template string is sent as text, not wrapped in a
                // ClientHandlerDescriptor like the two branches above.
                result["template"] = Template;
            }
            return result;
        }
    }
}
