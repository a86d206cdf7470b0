/*
 * Builds the stroke options for the vertex handles of editable connection points. It writes
 * "color" and "width" only when each is set, and returns an empty dictionary when neither is.
 */
using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
public class DiagramConnectionEditablePointsVertexStrokeSettings<TShapeModel, TConnectionModel>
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

        if (Color?.HasValue() == true)
        {
            settings["color"] = Color;
        }
        // A Width of 0 is kept, since only a missing value is skipped.
        if (Width.HasValue)
        {
            settings["width"] = Width;
        }
        return settings;
    }

    // Properties
    public string Color { get; set; }
    public double? Width { get; set; }

    public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }
}
}
