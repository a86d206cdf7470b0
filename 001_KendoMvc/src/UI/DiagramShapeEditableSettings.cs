/*
 * Describes whether and how a diagram shape can be edited and writes those options into a JSON
 * dictionary; Enabled starts true and Tools starts as an empty list.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class DiagramShapeEditableSettings : JsonObject
    {
        public DiagramShapeEditableSettings()
        {
            this.Enabled = true;
            this.Tools = new List<DiagramShapeEditableSettingsTool>();
        }

        public bool? Connect
        {
            get; set;
        }
        public List<DiagramShapeEditableSettingsTool> Tools
        {
            get; set;
        }

        public bool Enabled
        {
            get; set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // When Enabled is false nothing is written, so Connect and Tools are ignored.
            if (this.Enabled)
            {
                if (this.Connect != null)
                {
                    json["connect"] = this.Connect;
                }

                var toolsItems = this.Tools.ToJson();

                // An empty Tools list adds no tools key.
                if (toolsItems.Any())
                {
                    json["tools"] = toolsItems;
                }
            }
        }
    }
}
