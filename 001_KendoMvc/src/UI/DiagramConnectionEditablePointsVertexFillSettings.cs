/*
 * Collects the fill color and opacity for the vertex handles of editable connection points into a
 * dictionary, adding each key only when its property holds a value.
 */
using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
public class DiagramConnectionEditablePointsVertexFillSettings<TShapeModel, TConnectionModel>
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

        // A null Color fails the null-conditional check and is left out.
        if (Color?.HasValue() == true)
        {
            settings["color"] = Color;
        }
        // An Opacity of 0 is still written, because the check is for a value being present, not
        // for a nonzero one.
        if (Opacity.HasValue)
        {
            settings["opacity"] = Opacity;
        }
        return settings;
    }

    // Properties
    public string Color { get; set; }
    public double? Opacity { get; set; }

    public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }}
}
