namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// An item of the grid's context menu: a built-in command by name ("copySelection", "sortAsc"
    /// ...) or a custom one with its text, icon and client command.
    /// </summary>
    public class GridContextMenuCommand : IGridContextMenuCommand
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        public GridContextMenuIconSettings IconSettings { get; } = new GridContextMenuIconSettings();

        public string Command { get; set; }

        /// <summary>
        /// A plain icon wins over the icon settings.
        /// </summary>
        public IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            var iconSettings = IconSettings.Serialize();
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else if (iconSettings.Any())
            {
                json["icon"] = iconSettings;
            }

            if (Command.HasValue())
            {
                json["command"] = Command;
            }

            return json;
        }
    }
}
