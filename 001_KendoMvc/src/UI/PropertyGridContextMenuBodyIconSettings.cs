namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The icon of a context menu item of the property grid. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridContextMenuBodyIconSettings : JsonObject
    {
        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue)
            {
                json["variant"] = Variant.Value.Serialize();
            }
        }
    }
}
