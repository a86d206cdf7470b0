namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The context menu of the property grid. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridContextMenuSettings : JsonObject
    {
        public PropertyGridContextMenuSettings()
        {
            Body = new List<PropertyGridContextMenuSettingsBody>();
        }

        public bool Enabled { get; set; }

        public List<PropertyGridContextMenuSettingsBody> Body { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var body = Body.ToJson().ToList();
            if (body.Any())
            {
                json["body"] = body;
            }
        }
    }
}
