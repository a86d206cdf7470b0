/*
 * Turns the optional toolbar overflow options into a dictionary with camel-case keys, adding a key
 * only for each property that has been set, so an untouched instance yields an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class GridToolbarOverflowSettings
    {
        public ToolBarOverflowMode? Mode { get; set; }

        public ScrollButtonsType? ScrollButtons { get; set; }

        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }

        public double? ScrollDistance { get; set; }

        /// <summary>
        /// Enum values go through their own Serialize extension, while ScrollDistance is stored as
        /// the nullable double itself.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>();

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

            return json;
        }
    }
}
