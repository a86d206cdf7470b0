namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class BadgeIconSettings : JsonObject
    {
        public BadgeIconSettings()
        {
        }

        /// <summary>
        /// Defines the name of the Icon shown.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Defines the font icon variant to use.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Writes only the settings that were set; a null or empty Name and a null Variant leave
        /// their keys out of the JSON.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue)
            {
                // The enum value is written through Serialize rather than as its plain name.
                json["variant"] = Variant.Value.Serialize();
            }
        }
    }
}
