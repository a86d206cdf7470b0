/*
 * Builds the toolbar part of a TaskBoard's client configuration from a list of items and an
 * overflow settings object, serializing each on its own and adding it only when the result has
 * entries.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents the toolbar settings of the TaskBoard component.
    /// </summary>
    public class TaskBoardToolbar : JsonObject
    {
        /// <summary>
        /// The item list and overflow settings start non-null so that Serialize can call ToJson on
        /// both without checks.
        /// </summary>
        public TaskBoardToolbar()
        {
            Enabled = true;
            Items = new List<TaskBoardToolbarItem>();
            Overflow = new TaskBoardToolbarOverflowSettings();
        }

        public bool Enabled { get; set; }
        public List<TaskBoardToolbarItem> Items { get; set; }
        public TaskBoardToolbarOverflowSettings Overflow { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var items = Items.ToJson();

            if (items.Any())
            {
                json["items"] = items;
            }

            var overflow = Overflow.ToJson();
            // Overflow settings with no assigned values write nothing, so the overflow key stays
            // out.
            if (overflow.Any())
            {
                json["overflow"] = overflow;
            }
        }
    }
}
