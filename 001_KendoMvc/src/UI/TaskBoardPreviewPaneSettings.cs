namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents the configuration settings for the preview pane functionality of the TaskBoard.
    /// </summary>
    public class TaskBoardPreviewPaneSettings : JsonObject
    {
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public TaskBoardPreviewPaneSettings()
        {
            // The preview pane starts enabled with an empty button list, so Buttons is non-null
            // unless a caller sets it to null.
            Enabled = true;
            Buttons = new List<TaskBoardPreviewPaneSettingsButton>();
        }

        /// <summary>
        /// Represents whether the preview pane settings are activated.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Represents the buttons of the preview pane.
        /// </summary>
        public List<TaskBoardPreviewPaneSettingsButton> Buttons { get; set; }

        /// <summary>
        /// Represents the template/message for the preview pane when card is not selected.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Represents an expression (CSS selector) which refers to
        /// an element that has been already loaded on the page
        /// and use it instead of defined preview pane template.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Represents a handler which calls
        /// and uses returned element instead of defined preview pane template.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Represents a template/string for the header of the preview pane.
        /// </summary>
        public string HeaderTemplate { get; set; }

        /// <summary>
        /// Represents an expression (CSS selector) which refers to
        /// an element that has been already loaded on the page and use it as a header of the preview pane.
        /// </summary>
        public string HeaderTemplateId { get; set; }

        /// <summary>
        /// Represents a handler which returns us a custom element as headerTemplate of the preview pane.
        /// </summary>
        public string HeaderTemplateHandler { get; set; }

        /// <summary>
        /// Serializes the object to its JSON representation.
        /// </summary>
        /// <param name="json">JSON object to be populated.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Buttons are written first; an empty list adds no buttons key.
            var items = Buttons.ToJson();

            if (items.Any())
            {
                json["buttons"] = items;
            }

            // Template sources are tried in a fixed order, TemplateId, then Template, then
            // TemplateHandler; only the first non-empty one is written and the others are ignored.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // The id becomes a client expression reading that element's markup, e.g. id
                // "empty" gives jQuery('#empty').html().
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                json["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // The handler name is wrapped in ClientHandlerDescriptor, while Template is stored
                // as a plain string.
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            // The header is chosen independently of the template, using the same order:
            // HeaderTemplateId, then HeaderTemplate, then HeaderTemplateHandler.
            if (!string.IsNullOrEmpty(HeaderTemplateId))
            {
                // For example, HeaderTemplateId "hdr" gives jQuery('#hdr').html().
                json["headerTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", HeaderTemplateId) };
            }
            else
            {
                if (!string.IsNullOrEmpty(HeaderTemplate))
                {
                    json["headerTemplate"] = HeaderTemplate;
                }
                else
                {
                    if (!string.IsNullOrEmpty(HeaderTemplateHandler))
                    {
                        json["headerTemplate"] = new ClientHandlerDescriptor { HandlerName = HeaderTemplateHandler };
                    }
                }
            }
        }
    }
}
