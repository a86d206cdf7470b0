using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The icon of an image editor toolbar item: its name and visual variant, when set.
    /// </summary>
    public class ImageEditorToolbarItemIconSettings : JsonObject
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
