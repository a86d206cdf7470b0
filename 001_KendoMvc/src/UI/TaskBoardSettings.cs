/*
 * Builds dictionaries of client-side options for task board preview pane buttons and for the
 * toolbar with its overflow behaviour. Each class's public Serialize calls a virtual
 * SerializeSettings, which adds a key only when its property is set, so unset options are left out
 * of the result. The toolbar's Serialize also takes in its items' serialized forms and the nested
 * overflow settings. Each of these is kept only when it produces at least one entry.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class TaskBoardPreviewPaneSettingsButton<TCard, TColumn> where TCard : class where TColumn : class
    {
		public Dictionary<string, object> Serialize()
        {
			return SerializeSettings();
        }
		public string Name { get; set; }
		public string Text { get; set; }
		public string Icon { get; set; }
		public string SpriteCssClass { get; set; }
		public string Command { get; set; }
		public string Options { get; set; }
		public bool? Primary { get; set; }
		public TaskBoard<TCard, TColumn> TaskBoard { get; set; }
        protected virtual Dictionary<string, object> SerializeSettings() {

            var settings = new Dictionary<string, object>();
            // The null-conditional call compared with == true sends a null string to the skip
            // branch, as with the other string properties below.
            if (Name?.HasValue() == true) {
				settings["name"] = Name;
			}
            if (Text?.HasValue() == true) {
				settings["text"] = Text;
			}
            // A non-empty Icon string wins over IconSettings, which is serialized only when Icon
            // is unset and added only if it yields any entries.
            if (Icon?.HasValue() == true) {
				settings["icon"] = Icon;
			} else {
				var iconSettings = IconSettings.Serialize();
				if (iconSettings.Any()) {
					settings["icon"] = iconSettings;
				}
			}
            if (SpriteCssClass?.HasValue() == true) {
				settings["spriteCssClass"] = SpriteCssClass;
			}
            if (Command?.HasValue() == true) {
				settings["command"] = Command;
			}
            if (Options?.HasValue() == true) {
				settings["options"] = Options;
			}
			// Only null is left out, so an explicit false is still written as "primary".
			if (Primary.HasValue) {
				settings["primary"] = Primary;
			}
            return settings;
        }
		/// <summary>
		/// Getter-only and created up front, so SerializeSettings can call it without a null check.
		/// </summary>
		public TaskBoardPreviewPaneButtonIconSettings<TCard, TColumn> IconSettings { get; } = new TaskBoardPreviewPaneButtonIconSettings<TCard, TColumn>();
    }


    public class TaskBoardToolbarOverflowSettings<TCard, TColumn> where TCard : class where TColumn : class
    {
		public Dictionary<string, object> Serialize()
        {
			return SerializeSettings();
        }
		public ToolBarOverflowMode? Mode { get; set; }
		public ScrollButtonsType? ScrollButtons { get; set; }
		public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }
		public double? ScrollDistance { get; set; }
		public TaskBoard<TCard, TColumn> TaskBoard { get; set; }
        protected virtual Dictionary<string, object> SerializeSettings() {

            var settings = new Dictionary<string, object>();
			if (Mode.HasValue) {
				// Enum values pass through their Serialize extension before being stored, rather
				// than being stored as raw enums.
				settings["mode"] = Mode.HasValue ? Mode.Value.Serialize() : null;
			}
			if (ScrollButtons.HasValue) {
				settings["scrollButtons"] = ScrollButtons.HasValue ? ScrollButtons.Value.Serialize() : null;
			}
			if (ScrollButtonsPosition.HasValue) {
				settings["scrollButtonsPosition"] = ScrollButtonsPosition.HasValue ? ScrollButtonsPosition.Value.Serialize() : null;
			}
			if (ScrollDistance.HasValue) {
				settings["scrollDistance"] = ScrollDistance;
			}
            return settings;
        }
    }


    public class TaskBoardToolbarSettings<TCard, TColumn> where TCard : class where TColumn : class
    {
		public Dictionary<string, object> Serialize()
        {
			// Overflow is added after SerializeSettings, so a subclass overriding it still gets
			// the overflow key when any overflow option is set.
			var settings = SerializeSettings();
            var overflow = Overflow.Serialize();
            if (overflow.Any()) {
                settings["overflow"] = overflow;
            }
			return settings;
        }
		public bool? Enabled { get; set; }
		public TaskBoard<TCard, TColumn> TaskBoard { get; set; }
		public List<TaskBoardToolbarSettingsItem<TCard, TColumn>> Items { get; set; } = new List<TaskBoardToolbarSettingsItem<TCard, TColumn>>();
        protected virtual Dictionary<string, object> SerializeSettings() {

            var settings = new Dictionary<string, object>();

            // Select is lazy: Any() runs the first item's Serialize, and the stored sequence
            // re-serializes every item each time it is enumerated.
            var items = Items.Select(i => i.Serialize());
            if (items.Any()) {
                settings["items"] = items;
            }

            return settings;
        }
		/// <summary>
		/// Always instantiated, so Serialize can read it unconditionally.
		/// </summary>
		public TaskBoardToolbarOverflowSettings<TCard, TColumn> Overflow { get; } = new TaskBoardToolbarOverflowSettings<TCard, TColumn>();
    }
}
