/*
 * Produces the vertex-handle options for editable connection points. It asks its Fill and Stroke
 * children to serialize, nests their non-empty results under "fill" and "stroke", and adds the
 * radius if it is set. The editable-points settings embed this result under "vertex" only when it
 * is not empty.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
public class DiagramConnectionEditablePointsVertexSettings<TShapeModel, TConnectionModel>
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

        // With nothing set on a child, its dictionary is empty and its key is left out. Setting
        // only Stroke.Width to 2, for example, yields {"stroke": {"width": 2}}.
        var fillSettings = Fill.Serialize();
        if (fillSettings.Any())
        {
            settings["fill"] = fillSettings;
        }

        var strokeSettings = Stroke.Serialize();
        if (strokeSettings.Any())
        {
            settings["stroke"] = strokeSettings;
        }

        // A Radius of 0 is kept, since only a missing value is skipped.
        if (Radius.HasValue)
        {
            settings["radius"] = Radius;
        }

        return settings;
    }

    // ChildrenTypes
    public DiagramConnectionEditablePointsVertexFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramConnectionEditablePointsVertexFillSettings<TShapeModel, TConnectionModel>();
    public DiagramConnectionEditablePointsVertexStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramConnectionEditablePointsVertexStrokeSettings<TShapeModel, TConnectionModel>();

    // Properties
    public double? Radius { get; set; }

    public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }
}
}
