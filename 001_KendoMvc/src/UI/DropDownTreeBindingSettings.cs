namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Whether a drop-down tree loads its items on demand.
    /// </summary>
    public class DropDownTreeBindingSettings : JsonObject
    {
        public bool? Enabled { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }
        }
    }
}
