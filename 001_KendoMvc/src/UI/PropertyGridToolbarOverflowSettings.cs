using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the overflow settings of the PropertyGrid toolbar.
    /// </summary>
    public class PropertyGridToolbarOverflowSettings : JsonObject
    {
        /// <summary>
        /// Specifies the manner in which the toolbar will behave in overflow situations which occur when the available space is not sufficient to fit all toolbar items.
        /// </summary>
        public Nullable<ToolBarOverflowMode> Mode { get; set; }

        /// <summary>
        /// The type of the toolbar scroll buttons.
        /// </summary>
        public Nullable<ScrollButtonsType> ScrollButtons { get; set; }

        /// <summary>
        /// Configures the position of the scroll buttons.
        /// </summary>
        public Nullable<ScrollButtonsPositionType> ScrollButtonsPosition { get; set; }

        /// <summary>
        /// The distance to scroll when a scroll button is clicked.
        /// </summary>
        public Nullable<double> ScrollDistance { get; set; }

        /// <summary>
        /// Each setting is written only when it has a value, so an untouched instance yields no
        /// keys and the toolbar leaves out its overflow entry.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Mode.HasValue)
            {
                // Enum values go through their Serialize extensions to produce client-side strings
                // rather than C# member names.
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
                // The distance is written as the nullable double itself, with no conversion; zero
                // is kept because only a missing value is skipped.
                json["scrollDistance"] = ScrollDistance;
            }
        }
    }
}
