/*
 * Builds the stroke options for the editable midpoint handles of a diagram connection as a
 * dictionary, writing only the values that were set.
 */
using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
public class DiagramConnectionEditablePointsMidpointStrokeSettings<TShapeModel, TConnectionModel>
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

        // A null Color is caught by the null-conditional check, so no "color" key is written for
        // it.
        if (Color?.HasValue() == true)
        {
            settings["color"] = Color;
        }
        // A Width of 0 is still written, because only a missing value is skipped.
        if (Width.HasValue)
        {
            settings["width"] = Width;
        }
        return settings;
    }

    // Properties
    public string Color { get; set; }
    public double? Width { get; set; }

    public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }}
}
