namespace Kendo.Mvc.UI
{
    using Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Xml.Serialization;
    using Kendo.Mvc.Rendering;
    

    /// <summary>
    /// Represents the icon settings of the ChipList and Chip components.
    /// </summary>
    public class ChipIconSettings : JsonObject
    {
        public ChipIconSettings() { }

        /// <summary>
        /// Sets the icon of the ChipList cTemplate and Chip cTemplate. By default, the ChipList cTemplate and Chip cTemplate don't have icon. 
        /// Use any icon from the Web UI font icons or SVG icons.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;%: Html.Kendo().ChipList()
        ///    .Name("chipList")
        ///    .DataSource(dataSource =&gt; dataSource
        ///        .Read(read =&gt; read.Action("Read", "Home"))
        ///    )
        ///    .Cicon(icon =&gt; icon
        ///        .Name("star")
        ///        .Variant(IconVariant.Solid)
        ///    )
        /// %&gt;
        /// </code>
        /// <code>
        /// &lt;%: Html.Kendo().Chip()
        ///    .Name("chip")
        ///    .Bind("Value")
        ///    .Closable()
        ///    .Cicon(icon =&gt; icon
        ///        .Name("star")
        ///        .Variant(IconVariant.Solid)
        ///    )
        /// %&gt;
        /// </code>
        /// </example>
        public string Name { get; set; }

        /// <summary>
        /// Sets the style of the selected icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Only parts that are set are emitted; a missing name and variant produce an empty object,
        /// which leaves the chip without an icon.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                // The name is passed through unchanged, whether it names a font icon or an SVG
                // icon.
                json["name"] = Name;
            }

            if (Variant != null)
            {
                // The variant is sent only when chosen, letting the client apply its own default
                // style.
                json["variant"] = Variant.Serialize();
            }
        }
    }
}
