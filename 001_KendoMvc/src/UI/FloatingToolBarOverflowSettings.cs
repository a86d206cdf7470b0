using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the configurable options for the <code>overflow</code> settings of the FloatingToolBar.
    /// </summary>
    public class FloatingToolBarOverflowSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingToolBarOverflowSettings"/> class.
        /// </summary>
        public FloatingToolBarOverflowSettings() { }

        /// <summary>
        /// Configures the <code>mode</code> setting for when there is not enough space for all tool items.
        /// </summary>
        public ToolBarOverflowMode? Mode { get; set; }

        /// <summary>
        /// Configure the visibility of the overflow anchor scroll buttons.
        /// </summary>
        public ScrollButtonsType? ScrollButtons { get; set; }

        /// <summary>
        /// Configures where the overflow anchor scroll buttons will be rendered.
        /// </summary>
        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }

        /// <summary>
        /// Sets the distance that items inside the overflow anchor will travel when an overflow scroll button is clicked.
        /// </summary>
        public double? ScrollDistance { get; set; }

        /// <summary>
        /// Each overflow option is written only when set, so an untouched instance yields an empty
        /// object and FloatingToolBar leaves "overflow" out. ScrollDistance is sent as is, with no
        /// range check.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Mode.HasValue)
            {
                json["mode"] = Mode.Value.Serialize();
            }

            if (ScrollButtons.HasValue)
            {
                json["scrollButtons"] = ScrollButtons.Value.Serialize();
            }

            if (ScrollButtonsPosition.HasValue)
            {
                json["scrollButtonsPosition"] = ScrollButtonsPosition.Value.Serialize();
            }

            if (ScrollDistance.HasValue)
            {
                json["scrollDistance"] = ScrollDistance;
            }
        }
    }
}
