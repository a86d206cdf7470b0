/*
 * Serializes the breadcrumb's root and delimiter icons, each under its own key and only when that
 * icon wrote something, so a breadcrumb with no icon options yields no keys.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The breadcrumb of the file manager: its root and delimiter icons.
    /// </summary>
    public class FileManagerBreadcrumbSettings : JsonObject
    {
        public FileManagerBreadcrumbSettings()
        {
            // Both icons exist from the start, and Serialize calls ToJson on them without a null
            // check, so neither may be set to null.
            RootIcon = new FileManagerBreadcrumbRootIconSettings();
            DelimiterIcon = new FileManagerBreadcrumbDelimiterIconSettings();
        }

        public FileManagerBreadcrumbRootIconSettings RootIcon { get; set; }

        public FileManagerBreadcrumbDelimiterIconSettings DelimiterIcon { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var rootIcon = RootIcon.ToJson();
            if (rootIcon.Any())
            {
                json["rootIcon"] = rootIcon;
            }

            var delimiterIcon = DelimiterIcon.ToJson();
            if (delimiterIcon.Any())
            {
                json["delimiterIcon"] = delimiterIcon;
            }
        }
    }
}
