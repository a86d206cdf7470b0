using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the FloatingActionButton icon settings.
    /// </summary>
    public class FloatingActionButtonIconSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingActionButtonIconSettings"/> class.
        /// </summary>
        public FloatingActionButtonIconSettings() { }

        /// <summary>
        /// Defines the name of a Kendo UI SVG icon that will be rendered as the FAB icon.
        /// Overwrites any settings from the <see cref="FloatingActionButton.Text"/>.
        /// </summary>
        /// <remarks>
        /// All available Kendo UI SVG icons can be viewed in the{SeeAlso(label:"ICoBundle", target:NavigationTarget.External, href:"https://icobundle.com/family/741/kendo-ui-svg-icons")}.
        /// </remarks>
        public string Name { get; set; }

        /// <summary>
        /// The theme color of the Icon. Defines the color of the icon either by setting CSS class names or by applying inline styles.
        /// Available options are "danger", "dark", "error", "info", "inherit", "inverse", "light", "primary", "secondary", "success", "warning". Supports granular colors - "success-subtle", "error-on-subtle", "error-active" etc.
        /// </summary>
        /// <remarks>
        /// When using the CSS theme, manually specified CSS classes will apply primary theme color unless specified.
        /// </remarks>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Writes only the options that were set, so the client widget keeps its own defaults for
        /// the rest. An empty or null Name is omitted rather than sent blank.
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
