/*
 * Holds the links and nodes of Sankey data and writes each list under "links" or "nodes" only when
 * it has at least one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyDataSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyDataSettings : JsonObject
    {
        public SankeyDataSettings()
        {
            // Both lists start empty, and Serialize calls Any on them without a null check, so
            // neither should be set to null through the public setters.
            Links = new List<SankeyDataSettingsLink>();
            Nodes = new List<SankeyDataSettingsNode>();
        }

        public List<SankeyDataSettingsLink> Links { get; set; }

        public List<SankeyDataSettingsNode> Nodes { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Links.Any())
            {
                json["links"] = Links.ToJson();
            }
            if (Nodes.Any())
            {
                json["nodes"] = Nodes.ToJson();
            }
        }
    }
}
