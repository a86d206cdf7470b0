using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// An icon of the file manager: its name and visual variant, when set.
    /// </summary>
    public class FileManagerContextMenuItemIconSettings : JsonObject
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
