namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Configures the <see cref="MenuScrollable" /> property.
    /// </summary>
    public class MenuScrollable : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MenuScrollable"/> class.
        /// </summary>
        public MenuScrollable()
        {
            Enabled = false;
        }

        /// <summary>
        /// Enables scrollable mode.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Defines the distance in pixels of the end box so that the Menu scrolls to its end.
        /// </summary>
        public int? Distance { get; set; }

        /// <summary>
        /// Defines the position of the scroll buttons.
        /// </summary>
        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }

        /// <summary>
        /// Provides a mechanism for customizing the JSON generated for the curren instance.
        /// </summary>
        /// <param name="json">An instance of <see cref="Dictionary{String, Object}"/> that contains the generated JSON data.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Setting a Distance implies scrolling, so "enabled" is sent as true even when Enabled
            // is false. With Enabled false and Distance 50, the map gets enabled=true and
            // distance=50.
            if (Enabled || Distance.HasValue)
            {
                json["enabled"] = true;

                if (Distance.HasValue)
                {
                    json["distance"] = Distance;
                }
            }

            // The button position is written regardless of whether scrolling is enabled. An unset
            // position leaves the key out.
            if (ScrollButtonsPosition.HasValue)
            {
                json["scrollButtonsPosition"] = ScrollButtonsPosition?.Serialize();
            }
        }
    }
}
