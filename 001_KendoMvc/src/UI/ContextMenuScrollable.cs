namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The scrolling of the ContextMenu: sent only when enabled, with the scroll distance when set.
    /// </summary>
    public class ContextMenuScrollable : JsonObject
    {
        public bool Enabled { get; set; }

        public int? Distance { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Enabled || Distance.HasValue)
            {
                json["enabled"] = true;

                if (Distance.HasValue)
                {
                    json["distance"] = Distance;
                }
            }
        }
    }
}
