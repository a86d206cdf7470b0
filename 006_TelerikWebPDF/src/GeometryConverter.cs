/*
 * Rebuilds geometry objects from JSON for Json.NET. ReadJson loads one JSON object and picks the
 * geometry class from its "type" value, which is matched ignoring case. It then fills the
 * properties that every geometry shares. Two helpers turn nested arrays into points and path
 * figures. Writing is switched off, so the converter is used only when reading.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Telerik.Web.PDF
{
    /// <summary>
    /// Reads a geometry back from the keys that its SerializeSettings writes.
    /// </summary>
    internal class GeometryConverter : JsonConverter<GeometryBase>
    {
        /// <summary>
        /// With CanWrite false, Json.NET serializes geometries without this converter, so the
        /// serializer never routes a write to WriteJson.
        /// </summary>
        public override bool CanWrite => false;

        public override GeometryBase ReadJson(JsonReader reader, Type objectType, GeometryBase existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            var json = JObject.Load(reader);
            // Enum.Parse with ignoreCase true accepts "text", "Text" or "TEXT" alike, and a name
            // outside GeometryType makes it throw.
            var type = (GeometryType)Enum.Parse(typeof(GeometryType), (string)json["type"], true);
            GeometryBase geometry;

            if (type == GeometryType.Text)
            {
                geometry = new TextGeometry { Text = (string)json["text"], Font = (string)json["font"] };
            }
            else if (type == GeometryType.Image)
            {
                geometry = new ImageGeometry { Base64Data = (string)json["src"] };
            }
            else if (type == GeometryType.Rect)
            {
                geometry = new RectGeometry();
            }
            else
            {
                // Path and multipath are both path geometries.
                geometry = new PathGeometry { Figures = json["paths"].Select(ToFigure).ToList() };
            }

            geometry.Type = type;
            // point, clipped and transform are read without null checks, so each serialized
            // geometry is expected to carry them. transform must hold six numbers, which go to the
            // matrix in their array order.
            geometry.Point = ToPoint(json["point"]);
            geometry.Clipped = (bool)json["clipped"];
            // Indexed rather than LINQ's ToArray, which ArrayExtension.ToArray(object) hides here.
            var m = json["transform"];
            geometry.Transform = new DOMMatrix((double)m[0], (double)m[1], (double)m[2], (double)m[3], (double)m[4], (double)m[5]);

            // size is optional. When it is absent, Width and Height keep their defaults; [120, 40]
            // gives Width 120 and Height 40.
            if (json["size"] != null)
            {
                geometry.Width = (double)json["size"][0];
                geometry.Height = (double)json["size"][1];
            }

            var fill = json["fillOptions"];
            var stroke = json["strokeOptions"];
            // Properties stays unset unless a fill or a stroke is present. With only a fill,
            // Stroke is null. The stroke's lineCap, lineJoin and width are read on top of its
            // paint options, and width stays null when its key is missing.
            if (fill != null || stroke != null)
            {
                geometry.Properties = new GeometryProperties
                {
                    Fill = fill == null ? null : new FillOptions(fill.ToObject<PaintOptions>()),
                    Stroke = stroke == null ? null : new StrokeOptions(stroke.ToObject<PaintOptions>())
                    {
                        LineCap = (string)stroke["lineCap"],
                        LineJoin = (string)stroke["lineJoin"],
                        Width = (double?)stroke["width"]
                    }
                };
            }

            return geometry;
        }

        public override void WriteJson(JsonWriter writer, GeometryBase value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        private static PathFigure ToFigure(JToken figure)
        {
            // A figure with no segments has no "segments" key; a line has one point, a Bezier three.
            return new PathFigure
            {
                Point = ToPoint(figure["point"]),
                Closed = (bool)figure["closed"],
                PathSegments = (figure["segments"] ?? new JArray())
                    .Select(segment => segment["points"].Count() == 1
                        ? new LineSegment(ToPoint(segment["points"][0]))
                        : (PathSegment)new BezierSegment(ToPoint(segment["points"][0]), ToPoint(segment["points"][1]), ToPoint(segment["points"][2])))
                    .ToList()
            };
        }

        /// <summary>
        /// A point is a two-element array: [10, 20] becomes Point(10, 20), and any further elements
        /// are ignored.
        /// </summary>
        private static Point ToPoint(JToken point)
        {
            return new Point((double)point[0], (double)point[1]);
        }
    }
}
