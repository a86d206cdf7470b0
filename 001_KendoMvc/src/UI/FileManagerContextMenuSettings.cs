/*
 * Writes the context menu entries as a serialized list under "items", and leaves the key out when
 * there are no entries.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The context menu of the file manager: its entries.
    /// </summary>
    public class FileManagerContextMenuSettings : JsonObject
    {
        public FileManagerContextMenuSettings()
        {
            // The list starts empty and must stay non-null, because Serialize calls Any on it.
            Items = new List<FileManagerContextMenuSettingsItem>();
        }

        public List<FileManagerContextMenuSettingsItem> Items { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Items.Any())
            {
                json["items"] = Items.ToJson();
            }
        }
    }
}
