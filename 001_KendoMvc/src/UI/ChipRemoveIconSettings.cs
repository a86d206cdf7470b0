using System.Collections.Generic;
using System.Linq;
using System.Web;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the settings of the remove icon of the Chip.
    /// </summary>
    public class ChipRemoveIconSettings : JsonObject
    {
        /// <summary>
        /// Default constructor; an instance with nothing set serializes to an empty dictionary.
        /// </summary>
        public ChipRemoveIconSettings()
        {
        }

        /// <summary>
        /// Sets the name from the font icon collection.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the variant from the font icon collection.
        /// </summary>
        public IconVariant? Variant
        {
            get;
            set;
        }

        /// <summary>
        /// Only members that were set are written, so unset settings add no keys to the client
        /// options.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            // The variant is written through its own Serialize extension, so the client receives
            // that string form rather than the enum name.
            if (Variant.HasValue)
            {
                json["variant"] = Variant.HasValue ? Variant.Value.Serialize() : null;
            }
        }
    }
}
