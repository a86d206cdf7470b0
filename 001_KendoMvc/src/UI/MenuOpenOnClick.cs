namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Configures the <see cref="MenuOpenOnClick"/> property.
    /// </summary>
    public class MenuOpenOnClick : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MenuOpenOnClick"/> class.
        /// </summary>
        public MenuOpenOnClick()
        {
            // All three flags start false, so a fresh instance contributes no keys to the
            // generated JSON.
            Enabled = false;
            RootMenuItems = false;
            SubMenuItems = false;
        }

        /// <summary>
        /// Specifies whether the popup will open on Menu Item click.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Specifies whether the top level Menu Items will open the popup on click.
        /// </summary>
        public bool RootMenuItems { get; set; }

        /// <summary>
        /// Specifies whether the sub Menu Items will open the popup on click.
        /// </summary>
        public bool SubMenuItems { get; set; }

        /// <summary>
        /// Provides a mechanism for customizing the JSON generated for the current instance.
        /// </summary>
        /// <param name="json">An instance of <see cref="Dictionary{String, object}"/> that contains the generated JSON data.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Only true values are written. A false flag is omitted rather than sent as false,
            // which leaves the client widget's own default in place.
            if (Enabled)
            {
                json["enabled"] = true;
            }

            // This flag is written independently of Enabled, so the map can contain rootMenuItems
            // even when Enabled is false.
            if (RootMenuItems)
            {
                json["rootMenuItems"] = true;
            }

            if (SubMenuItems)
            {
                json["subMenuItems"] = true;
            }
        }
    }
}
