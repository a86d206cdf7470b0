using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the icon settings of the <see cref="ChainOfThought"/>.
    /// </summary>
    public class ChainOfThoughtSvgIconSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChainOfThoughtSvgIconSettings"/> class.
        /// </summary>
        public ChainOfThoughtSvgIconSettings()
        {
        }

        /// <summary>
        /// Gets or sets the name of the Svg icon.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> string</para>
        /// <para><b>MVVM property:</b> name</para>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the variant of the icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// A name and variant are written only when set, so an unset icon serializes to an empty
        /// dictionary that the owner then leaves out.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue)
            {
                // The variant is converted with its own Serialize method instead of using the enum
                // name.
                json["variant"] = Variant?.Serialize();
            }
        }
    }

    /// <summary>
    /// Represents the icon settings of the <see cref="ChainOfThoughtThought"/>.
    /// </summary>
    public class ChainOfThoughtThoughtSvgIconSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChainOfThoughtThoughtSvgIconSettings"/> class.
        /// </summary>
        public ChainOfThoughtThoughtSvgIconSettings()
        {
        }

        /// <summary>
        /// Gets or sets the name of the Svg icon.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> string</para>
        /// <para><b>MVVM property:</b> name</para>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the variant of the icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Same rules as the widget icon settings: an empty result means the thought gets no
        /// svgIcon key unless an SvgIcon string is set.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue)
            {
                json["variant"] = Variant?.Serialize();
            }
        }
    }
}
