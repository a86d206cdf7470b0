using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the configurable options for the icon of an item.
    /// </summary>
    public class FloatingActionButtonItemIconSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingActionButtonItemIconSettings"/> class.
        /// </summary>
        public FloatingActionButtonItemIconSettings() { }

        /// <summary>
        /// Defines the name of a Kendo UI SVG icon that will be rendered as the FAB icon.
        /// Overwrites any settings from the <see cref="FloatingActionButtonItem.Text"/>.
        /// </summary>
        /// <remarks>
        /// All available Kendo UI SVG icons can be viewed in{SeeAlso(label:"ICoBundle", target:NavigationTarget.External, href:"https://icobundle.com/family/741/kendo-ui-svg-icons")}.
        /// </remarks>
        public string Name { get; set; }

        /// <summary>
        /// The theme color of the Icon. Defines the color of the icon either by setting CSS class names or by applying inline styles.
        /// Available options are <b>danger</b>, <b>dark</b>, <b>error</b>, <b>info</b>, <b>inherit</b>, <b>inverse</b>, <b>light</b>, <b>primary</b>, <b>secondary</b>, <b>success</b> and <b>warning</b>. Supports granular colors - <b>success-subtle</b>, <b>error-on-subtle</b>, <b>error-active</b> etc.
        /// </summary>
        /// <remarks>
        /// When using the CSS theme, manually specified CSS classes will apply primary theme color unless specified.
        /// </remarks>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Writes only the options that were set, so the item icon keeps the client defaults for
        /// the rest. An empty or null Name is omitted.
        /// </summary>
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
