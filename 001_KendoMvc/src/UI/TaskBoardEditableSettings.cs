namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents the configuration settings for the editable functionality of the TaskBoard.
    /// </summary>
    public class TaskBoardEditableSettings : JsonObject
    {
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public TaskBoardEditableSettings()
        {
            // Editing starts enabled with an empty button list, so Buttons is non-null unless a
            // caller sets it to null.
            Enabled = true;
            Buttons = new List<TaskBoardEditableSettingsButton>();
        }

        /// <summary>
        /// Represents whether the editable settings are activated.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Represents the buttons of the editable card popup or window.
        /// </summary>
        public List<TaskBoardEditableSettingsButton> Buttons { get; set; }

        /// <summary>
        /// Represents a template/string for the header of the card popup/window.
        /// </summary>
        public string HeaderTemplate { get; set; }

        /// <summary>
        /// Represents an expression (CSS selector) which refers to
        /// an element that has been already loaded on the page and use it as a header of the popup/window.
        /// </summary>
        public string HeaderTemplateId { get; set; }

        /// <summary>
        /// Represents a handler which returns us a custom element as headerTemplate of the popup/window.
        /// </summary>
        public string HeaderTemplateHandler { get; set; }

        /// <summary>
        /// Serializes the object to its JSON representation.
        /// </summary>
        /// <param name="json">JSON object to be populated.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // An empty button list adds no buttons key.
            var items = Buttons.ToJson();

            if (items.Any())
            {
                json["buttons"] = items;
            }

            // Header sources are tried in a fixed order, HeaderTemplateId, then HeaderTemplate,
            // then HeaderTemplateHandler; only the first non-empty one is used.
            if (!string.IsNullOrEmpty(HeaderTemplateId))
            {
                // The id becomes a client expression reading that element's markup, e.g. id "hdr"
                // gives jQuery('#hdr').html().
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
                        // The handler name goes through ClientHandlerDescriptor, unlike
                        // HeaderTemplate, which is stored as a plain string.
                        json["headerTemplate"] = new ClientHandlerDescriptor { HandlerName = HeaderTemplateHandler };
                    }
                }
            }
        }
    }
}
