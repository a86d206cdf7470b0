/*
 * Draggable options for a ListBox, written into the client JSON only for members that were set; an
 * unset Enabled or an empty Hint adds no key.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ListBoxDraggableSettings : JsonObject
    {
        public ListBoxDraggableSettings()
        {
        }

        public ClientHandlerDescriptor Placeholder { get; set; }

        public bool? Enabled { get; set; }

        public string Hint { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Placeholder != null)
            {
                json["placeholder"] = Placeholder;
            }

            // Enabled = false is still written, since only null is skipped.
            if (Enabled != null)
            {
                json["enabled"] = Enabled;
            }

            if (Hint.HasValue())
            {
                json["hint"] = Hint;
            }
        }
    }
}
