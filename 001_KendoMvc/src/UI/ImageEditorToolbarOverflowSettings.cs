/*
 * Holds the toolbar overflow options and writes each one to JSON only when it has a value. The
 * three enum options go through their Serialize extensions, while ScrollDistance is written as the
 * number itself; ImageEditor is kept on the object but not written.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ImageEditorToolbarOverflowSettings: JsonObject
    {
        public ToolBarOverflowMode? Mode { get; set; }
        public ScrollButtonsType? ScrollButtons { get; set; }
        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }
        public double? ScrollDistance { get; set; }
        public ImageEditor ImageEditor { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Mode.HasValue)
            {
                // HasValue already rules out null, so the null-conditional call here always
                // reaches Serialize and stores its string.
                json["mode"] = Mode?.Serialize();
            }

            if (ScrollButtons.HasValue)
            {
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

        public ImageEditorToolbarOverflowSettings()
        {
        }
    }
}
