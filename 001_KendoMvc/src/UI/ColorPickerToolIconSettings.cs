/*
 * Holds the icon name and variant for the picker's tool button. Serialize writes name when
 * HasValue holds and writes variant only when it is not null, so an unset icon serializes empty.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The icon of a color picker's tool button.
    /// </summary>
    public class ColorPickerToolIconSettings : JsonObject
    {
        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant != null)
            {
                json["variant"] = Variant.Serialize();
            }
        }
    }
}
