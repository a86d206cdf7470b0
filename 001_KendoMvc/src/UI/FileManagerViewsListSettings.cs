namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the ListView settings of the FileManager.
    /// </summary>
    public class FileManagerViewsListSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileManagerViewsListSettings"/> class.
        /// </summary>
        public FileManagerViewsListSettings()
        {}
        
        /// <summary>
        /// HTML of the list edit template
        /// </summary>
        public string EditTemplate { get; set; }
        
        /// <summary>
        /// Unique id for the element containing HTML for list edit template
        /// </summary>
        public string EditTemplateId { get; set; }
        
        /// <summary>
        /// JavaScript handler for the list edit template that returns HTML
        /// </summary>
        public string EditTemplateHandler { get; set; }
        
        /// <summary>
        /// HTML of the list template
        /// </summary>
        public string Template { get; set; }
        
        /// <summary>
        /// Unique id for the element containing HTML for list template
        /// </summary>
        public string TemplateId { get; set; }
        
        /// <summary>
        /// JavaScript handler for the list template that returns HTML
        /// </summary>
        public string TemplateHandler { get; set; }
        
        /// <summary>
        /// HTML of the list alternative template
        /// </summary>
        public string AltTemplate { get; set; }
        
        /// <summary>
        /// Unique id for the element containing HTML for list alternative template
        /// </summary>
        public string AltTemplateId { get; set; }
        
        /// <summary>
        /// JavaScript handler for the list alternative template that returns HTML
        /// </summary>
        public string AltTemplateHandler { get; set; }
    
        /// <summary>
        /// Serializes to the specified JSON.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Each template has three sources, in order of precedence: element id, then inline
            // HTML, then handler name. Only the first non-empty one is written, and an empty
            // string counts as unset. For example, EditTemplateId "editTpl" becomes the client
            // expression jQuery('#editTpl').html(), so the markup is taken from that element in
            // the browser.
            if (!string.IsNullOrEmpty(EditTemplateId))
                json["editTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", EditTemplateId) };
            else if (!string.IsNullOrEmpty(EditTemplate))
                json["editTemplate"] = EditTemplate;
            else if (!string.IsNullOrEmpty(EditTemplateHandler))
                json["editTemplate"] = new ClientHandlerDescriptor { HandlerName = EditTemplateHandler };

            // Inline HTML is sent as a plain string. An id or handler name is instead wrapped in a
            // handler descriptor, so it reaches the client as code rather than text.
            if (!string.IsNullOrEmpty(TemplateId))
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            else if (!string.IsNullOrEmpty(Template))
                json["template"] = Template;
            else if (!string.IsNullOrEmpty(TemplateHandler))
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            
            // The alternate template uses the same precedence. Setting two sources for one
            // template means the lower one is ignored without any warning.
            if (!string.IsNullOrEmpty(AltTemplateId))
                json["altTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", AltTemplateId) };
            else if (!string.IsNullOrEmpty(AltTemplate))
                json["altTemplate"] = AltTemplate;
            else if (!string.IsNullOrEmpty(AltTemplateHandler))
                json["altTemplate"] = new ClientHandlerDescriptor { HandlerName = AltTemplateHandler };
        }
    }
}
