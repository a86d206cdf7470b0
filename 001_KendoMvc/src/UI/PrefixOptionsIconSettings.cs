namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The icon of the prefix adornment: its name and variant, each written only when set.
    /// </summary>
    public class PrefixOptionsIconSettings : JsonObject
    {
        public string Name { get; set; }

        public string Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue())
            {
                json["variant"] = Variant;
            }
        }
    }
}
