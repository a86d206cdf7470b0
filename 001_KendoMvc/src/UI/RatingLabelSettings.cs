using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the label settings of the Rating component.
    /// </summary>
    public class RatingLabelSettings : JsonObject
    {
        /// <summary>
        /// Tooltips are on unless Enabled is set to false.
        /// </summary>
        public RatingLabelSettings()
        {
            Enabled = true;
        }

        /// <summary>
        /// Gets or sets whether to display inline tooltips when hovering over the rating. Default is true.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Sets a template to customize the tooltips when hovering over the rating item. Defines the type of the found item as a function(value) and returns an HTML string.
        /// Available tokens:
        /// #=value# - the rating value that would be applied if the specific item is selected
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Sets the Id of an external template to customize the tooltips when hovering over the rating item. Defines the type of the found item as a function(value) and returns an HTML string.
        /// Available tokens:
        /// #=value# - the rating value that would be applied if the specific item is selected
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Sets a custom handler to customize the tooltips when hovering over the rating item. Defines the type of the found item as a function(value) and return an HTML string
        /// Available parameters:
        /// value (Number) - the rating value that would be applied if the specific item is selected
        /// </summary>
        public string TemplateHandler { get; set; }

        #region Serialization

        /// <summary>
        /// Only one "template" is written, by precedence: TemplateId, then Template, then
        /// TemplateHandler; with none set the key is absent. TemplateId "tpl" becomes the client
        /// expression jQuery('#tpl').html(), read when the script runs. Template is sent as a
        /// string, and TemplateHandler as a function reference.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (!string.IsNullOrEmpty(TemplateId))
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                json["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            
        }

        #endregion
    }
}
