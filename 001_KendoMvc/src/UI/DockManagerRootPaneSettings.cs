/*
 * Builds the client JSON for the DockManager's root pane. Each text setting is written under its
 * camel-case key only when it has a value. The pane list is written only when it holds at least
 * one pane, and each pane is serialized through its own ToJson.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The root pane of the DockManager and the panes it holds.
    /// </summary>
    public class DockManagerRootPaneSettings : JsonObject
    {
        public DockManagerRootPaneSettings()
        {
            // The list starts empty, so a fresh object serializes with no "panes" key and
            // Serialize can call Any on it.
            Panes = new List<DockManagerPane>();
        }

        public string Id { get; set; }

        public string Type { get; set; }

        public string Orientation { get; set; }

        public List<DockManagerPane> Panes { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Id.HasValue())
            {
                json["id"] = Id;
            }

            if (Type.HasValue())
            {
                json["type"] = Type;
            }

            if (Orientation.HasValue())
            {
                json["orientation"] = Orientation;
            }

            if (Panes.Any())
            {
                json["panes"] = Panes.ToJson();
            }
        }
    }
}
