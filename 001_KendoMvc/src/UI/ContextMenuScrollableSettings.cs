namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Scrollable options for the ContextMenu, turned into a key-value map for the client script.
    /// </summary>
    public class ContextMenuScrollableSettings
    {
        /// <summary>
        /// Public entry point. Subclasses change the output by overriding SerializeSettings, not
        /// this method.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// The distance in pixels that would scroll the container.
        /// </summary>
        /// <example>
        /// <code>
        /// @(Html.Kendo().ContextMenu()
        ///     .Name("ContextMenu")
        ///     .Direction(ContextMenuDirection.Left)
        ///     .Scrollable(scrollable => scrollable
        ///         .Enabled(false)
        ///         .Distance(30)
        ///     )
        /// )
        /// </code>
        /// </example>
        public double? Distance { get; set; }

        /// <summary>
        /// Determines if the scrollable mode is enabled.
        /// Setting it to false will render all items as a flat list.
        /// Also, setting it to false can cause the ContextMenu to render submenus inconsistently.
        /// </summary>
        /// <example>
        /// <code>
        /// @(Html.Kendo().ContextMenu()
        ///     .Name("ContextMenu")
        ///     .Direction(ContextMenuDirection.Left)
        ///     .Scrollable(scrollable => scrollable
        ///         .Enabled(false)
        ///         .Distance(30)
        ///     )
        ///     .UserContent(@&lt;text&gt;
        ///         Right-click to see the ContextMenu!
        ///     &lt;/text&gt;)
        /// )
        /// </code>
        /// </example>
        public bool? Enabled { get; set; }

        /// <summary>
        /// The context menu instance.
        /// </summary>
        public ContextMenu ContextMenu { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            // A Distance of 0 still has a value and is written. Only null leaves the key out, so
            // an unset Distance and Enabled give an empty map.
            if (Distance.HasValue)
            {
                result["distance"] = Distance;
            }

            if (Enabled.HasValue)
            {
                result["enabled"] = Enabled;
            }

            return result;
        }
    }
}
