/*
 * Works like the TaskBoard toolbar, but over TaskBoardToolbarSettingsItem entries: the items and
 * the overflow settings are each serialized and added only when they produce entries.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents the toolbar settings of the TaskBoard component.
    /// </summary>
    public class TaskBoardToolbarSettings : JsonObject
    {
        /// <summary>
        /// Items and overflow start non-null because Serialize calls ToJson on both directly.
        /// </summary>
        public TaskBoardToolbarSettings()
        {
            Enabled = true;
            Items = new List<TaskBoardToolbarSettingsItem>();
            Overflow = new TaskBoardToolbarOverflowSettings();
        }

        public bool Enabled { get; set; }
        public List<TaskBoardToolbarSettingsItem> Items { get; set; }
        public TaskBoardToolbarOverflowSettings Overflow { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var items = Items.ToJson();

            // An empty item list adds no items key.
            if (items.Any())
            {
                json["items"] = items;
            }

            var overflow = Overflow.ToJson();
            // With default overflow settings nothing is assigned, so the overflow key is left out.
            if (overflow.Any())
            {
                json["overflow"] = overflow;
            }
        }
    }
}
