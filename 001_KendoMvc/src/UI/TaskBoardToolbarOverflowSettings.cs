/*
 * Holds the toolbar overflow options and writes each one to the client dictionary only after it
 * has been assigned, so an instance with nothing set serializes to an empty result.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class TaskBoardToolbarOverflowSettings : JsonObject
    {
        public TaskBoardToolbarOverflowSettings()
        {
        }

        public ToolBarOverflowMode? Mode
        {
            get; set;
        }

        public ScrollButtonsType? ScrollButtons
        {
            get; set;
        }

        public ScrollButtonsPositionType? ScrollButtonsPosition
        {
            get; set;
        }

        public double? ScrollDistance
        {
            get; set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // ScrollDistance is stored as the nullable double itself, and a distance of 0 is still
            // written.
            if (ScrollDistance.HasValue) {
                json["scrollDistance"] = ScrollDistance;
            }

            if (Mode.HasValue) {
                // Enum values pass through the Serialize extension before being stored; inside the
                // outer HasValue check the conditional always takes its first branch.
                json["mode"] = Mode.HasValue ? Mode.GetValueOrDefault().Serialize() : null;
            }

            if (ScrollButtons.HasValue) {
                json["scrollButtons"] = ScrollButtons.HasValue ? ScrollButtons.GetValueOrDefault().Serialize() : null;
            }

            if (ScrollButtonsPosition.HasValue) {
                // The same pattern applies to both scroll button settings: unassigned means no
                // key.
                json["scrollButtonsPosition"] = ScrollButtonsPosition.HasValue ? ScrollButtonsPosition.GetValueOrDefault().Serialize() : null;
            }
        }
    }
}
