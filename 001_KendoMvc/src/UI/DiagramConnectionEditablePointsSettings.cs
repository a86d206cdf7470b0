/*
 * Assembles the editable-points options for a diagram connection from a snap value and the nested
 * vertex and midpoint dictionaries. Each child builds its dictionary through its own Serialize
 * call, and the result is nested here.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
public class DiagramConnectionEditablePointsSettings<TShapeModel, TConnectionModel>
    where TShapeModel : class
    where TConnectionModel : class
{
    public Dictionary<string, object> Serialize()
    {
        return SerializeSettings();
    }

    protected virtual Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();

        if (Snap.HasValue)
        {
            settings["snap"] = Snap;
        }
        
        // A child is attached only when its dictionary has at least one entry, so an untouched
        // Vertex or Midpoint adds no empty "vertex" or "midpoint" key.
        var vertexSettings = Vertex.Serialize();
        if (vertexSettings.Any())
        {
            settings["vertex"] = vertexSettings;
        }

        var midpointSettings = Midpoint.Serialize();
        if (midpointSettings.Any())
        {
            settings["midpoint"] = midpointSettings;
        }

        return settings;
    }

    // ChildrenTypes
    public DiagramConnectionEditablePointsVertexSettings<TShapeModel, TConnectionModel> Vertex { get; } = new DiagramConnectionEditablePointsVertexSettings<TShapeModel, TConnectionModel>();
    public DiagramConnectionEditablePointsMidpointSettings<TShapeModel, TConnectionModel> Midpoint { get; } = new DiagramConnectionEditablePointsMidpointSettings<TShapeModel, TConnectionModel>();

    // Properties
    public double? Snap { get; set; }
    public bool? Enabled { get; set; }

    public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }
}
}
