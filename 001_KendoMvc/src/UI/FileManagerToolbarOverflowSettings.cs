namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the overflow settings of the toolbar.
    /// </summary>
    public class FileManagerToolbarOverflowSettings : JsonObject
    {
        /// <summary>
        /// Specifies the mode of the toolbar overflow items to be displayed.
        /// </summary>
        public ToolBarOverflowMode? Mode { get; set; }

        /// <summary>
        /// Gets or sets the type of scroll buttons which will be rendered (visible for scrollable mode only).
        /// </summary>
        public ScrollButtonsType? ScrollButtons { get; set; }

        /// <summary>
        /// Gets or sets the position of scroll buttons which will be rendered (visible for scrollable mode only).
        /// </summary>
        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }

        /// <summary>
        /// Gets or sets the scroll distance of the toolbar (visible for scrollable mode only).
        /// </summary>
        public double? ScrollDistance { get; set; }

        /// <summary>
        /// Gets or sets the parent FileManager.
        /// </summary>
        public FileManager FileManager { get; set; }

        /// <summary>
        /// Serializes to the specified JSON.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Every option here is nullable, so a null leaves its key out and the widget chooses
            // its own value.
            if (Mode.HasValue)
            {
                json["mode"] = Mode?.Serialize();
            }

            if (ScrollButtons.HasValue)
            {
                // ScrollButtons, ScrollButtonsPosition and ScrollDistance only take effect in
                // scrollable mode. They are still written whenever set, whatever Mode holds.
                json["scrollButtons"] = ScrollButtons?.Serialize();
            }

            if (ScrollButtonsPosition.HasValue)
            {
                json["scrollButtonsPosition"] = ScrollButtonsPosition?.Serialize();
            }

            if (ScrollDistance.HasValue)
            {
                json["scrollDistance"] = ScrollDistance;
            }
        }
    }
}
