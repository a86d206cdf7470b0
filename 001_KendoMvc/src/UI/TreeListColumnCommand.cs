/*
 * Builds the dictionary the client reads for one TreeList row command. The name is always written,
 * even when null. The text and icon are added only when set, and the icon dictionary is dropped
 * when empty.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A row command of a TreeList column ("edit", "destroy", "createChild" or a custom name).
    /// </summary>
    public class TreeListColumnCommand<T> where T : class
    {
        public string Name { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// The icon settings are created with the command and never replaced, so callers configure
        /// them in place. Unset icon settings serialize to an empty dictionary.
        /// </summary>
        public TreeListColumnCommandIconSettings<T> IconSettings { get; } = new TreeListColumnCommandIconSettings<T>();

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object> { { "name", Name } };

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            var icon = IconSettings.Serialize();
            if (icon.Any())
            {
                settings["icon"] = icon;
            }

            return settings;
        }
    }
}
