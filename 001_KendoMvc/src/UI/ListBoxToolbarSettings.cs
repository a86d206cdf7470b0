/*
 * ListBox toolbar options: position is written only when set, and the tools list, empty by
 * default, whenever it is not null.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class ListBoxToolbarSettings : JsonObject
    {
        public ListBoxToolbarSettings()
        {
            Tools = new List<string>();
        }

        public List<string> Tools { get; set; }
        public Fluent.ListBoxToolbarPosition? Position { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Position.HasValue)
            {
                json["position"] = Position.Value.Serialize();
            }

            // So an empty list still emits an empty "tools" array.
            if(Tools != null)
            { 
                json["tools"] = Tools;
            }
        }
    }
}
