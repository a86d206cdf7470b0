using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the overflow settings
    /// </summary>
    public class TreeListToolbarOverflowSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the overflow mode.
        /// </summary>
        public ToolBarOverflowMode? Mode { get; set; }

        /// <summary>
        /// Gets or sets the type of the scroll buttons for the Toolbar.
        /// </summary>
        public ScrollButtonsType? ScrollButtons { get; set; }

        /// <summary>
        /// Gets or sets the way the scroll buttons are positioned in the TreeList toolbar.
        /// </summary>
        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }

        /// <summary>
        /// Gets or sets the scrolling distance when the user clicks the scroll buttons.
        /// </summary>
        public double? ScrollDistance { get; set; }

        public TreeList<T> TreeList { get;  set; }

        /// <summary>
        /// Each nullable enum is written through Serialize on its value, so the client gets the
        /// serialized form. Unset values leave their keys out.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Mode.HasValue)
            {
                settings["mode"] = Mode.Value.Serialize();
            }

            if (ScrollButtons.HasValue)
            {
                settings["scrollButtons"] = ScrollButtons.Value.Serialize();
            }

            if (ScrollButtonsPosition.HasValue)
            {
                settings["scrollButtonsPosition"] = ScrollButtonsPosition.Value.Serialize();
            }

            if (ScrollDistance.HasValue)
            {
                // ScrollDistance is passed as the raw number, for example 50 stays 50.
                settings["scrollDistance"] = ScrollDistance;
            }

            return settings;
        }
    }
}
