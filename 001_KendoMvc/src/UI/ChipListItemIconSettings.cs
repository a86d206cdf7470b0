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
    /// Represents the icon settings of a ChipList item.
    /// </summary>
    public class ChipListItemIconSettings : JsonObject
    {
        /// <summary>
        /// An empty object serializes to no keys, leaving the item without an icon.
        /// </summary>
        public ChipListItemIconSettings() { }

        /// <summary>
        /// Sets the selected icon name. Use any icon name from the latest Web UI font icons.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;%: Html.Kendo().ChipList()
        ///    .Name("chipList")
        ///    .DataSource(dataSource =&gt; dataSource
        ///        .Read(read =&gt; read.Action("Read", "Home"))
        ///    )
        ///    .Items(items =&gt;
        ///    {
        ///        items.Add()
        ///             .Text("ChipList Item 1")
        ///             .Icon(icon =&gt; icon
        ///                .Name("car")            
        ///                .Variant(IconVariant.Solid)
        ///             );
        ///    })
        /// %&gt;
        /// </code>
        /// </example>
        public string Name { get; set; }

        /// <summary>
        /// Sets the style of the icon of the ChipList item.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Writes only the parts that are set, so an icon with no name sends just its variant, or
        /// nothing at all.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                // The name is sent as given, with no check against the icon set.
                json["name"] = Name;
            }

            if (Variant != null)
            {
                // Serializes the variant through its extension, keeping the casing rule in one
                // place.
                json["variant"] = Variant.Serialize();
            }
        }
    }
}
