namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Infrastructure;

    public class TabStripScrollableSettings : JsonObject
    {
        public TabStripScrollableSettings()
        {
            Distance = 200;
            Enabled = true;
        }

        public bool Enabled { get; set; }

        public int Distance { get; set; }

        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }

        /// <summary>
        /// Should the scroll buttons be always visible,
        /// or should they be visible only when the mouse cursor hovers over the tab strip,
        /// but is not over any of the tabs (the default).
        /// </summary>
        public ScrollButtonsType? ScrollButtons { get; set; }

        /// <summary>
        /// "enabled" is always written. Distance is written only when it is positive and differs
        /// from the constructor default of 200. For example, 150 is emitted, while 200, 0 and -5
        /// are omitted. The two optional enums appear only when set.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            json["enabled"] = Enabled;

            if (Distance > 0 && Distance != 200)
            {
                json["distance"] = Distance;
            }

            if(ScrollButtonsPosition.HasValue)
            {
                json["scrollButtonsPosition"] = ScrollButtonsPosition?.Serialize();
            }

            if(ScrollButtons.HasValue)
            {
                json["scrollButtons"] = ScrollButtons?.Serialize();
            }
        }
    }
}
