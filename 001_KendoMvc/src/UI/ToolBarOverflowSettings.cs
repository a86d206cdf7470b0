namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the value of the Overflow property type in ToolBar.
    /// </summary>
    public class ToolBarOverflowSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolBarOverflowSettings" /> class.
        /// </summary>
        public ToolBarOverflowSettings()
        {
        }

        /// <summary>
        /// Specifies how the non-fitting commands will be rendered. The predefined modes are "none" and "menuButton".
        /// </summary>
        public ToolBarOverflowMode? Mode
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the scroll buttons configuration. The predefined showIn modes are "hidden" and "visible".
        /// </summary>
        public ScrollButtonsType? ScrollButtons
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the scroll buttons position configuration. The predefined showIn modes are "auto" and "split".
        /// </summary>
        public ScrollButtonsPositionType? ScrollButtonsPosition
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the scroll distance used when pressing the left or right scroll button in pixels.
        /// </summary>
        public double? ScrollDistance
        {
            get;
            set;
        }

        /// <summary>
        /// Serializes the current instance.
        /// </summary>
        /// <param name="json">A JSON object that represents the current instance.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // The distance is passed through as a pixel value without a range check. For example,
            // 0 or a negative number is sent unchanged, and null leaves the key out.
            if (ScrollDistance.HasValue)
            {
                json["scrollDistance"] = ScrollDistance;
            }

            // Mode, ScrollButtons and ScrollButtonsPosition are each written only when set. An
            // unset one adds no key, even if the others are present.
            if (Mode != null)
            {
                json["mode"] = Mode.Serialize();
            }

            if (ScrollButtons != null)
            {
                json["scrollButtons"] = ScrollButtons.Serialize();
            }

            if (ScrollButtonsPosition != null)
            {
                json["scrollButtonsPosition"] = ScrollButtonsPosition.Serialize();
            }
        }
    }
}
