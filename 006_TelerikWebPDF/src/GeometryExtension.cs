using System;
using System.Collections.Generic;

namespace Telerik.Web.PDF
{
    /// <summary>
    /// Class defining the extension methods for converting library geometries to API models.
    /// </summary>
    internal static class GeometryExtension
    {
        /// <summary>
        /// Converts the geometry to API model -<see cref="PathGeometry"/>.
        /// </summary>
        /// <param name="geometry">Geometry to convert.</param>
        /// <param name="clipped">Specifies if there are any clipping geometries applied on the path.</param>
        /// <returns>Converted API model - PathGeometry.</returns>
        internal static PathGeometry ToPathGeometry(this Windows.Documents.Fixed.Model.Graphics.PathGeometry geometry, bool clipped)
        {
            // Position and size come from the library bounds, not from the figures, so they
            // describe the bounding box of the whole path.
            PathGeometry result = new PathGeometry
            {
                Figures = geometry.Figures
                .ToUIFigures(),
                Point = new Point(geometry.Bounds.X, geometry.Bounds.Y),
                Height = geometry.Bounds.Height,
                Width = geometry.Bounds.Width,
                Clipped = clipped,
                Type = GeometryType.Path,
            };

            return result;
        }

        /// <summary>
        /// Converts a list of <see cref="Windows.Documents.Fixed.Model.Graphics.PathFigure"/> to a list of <see cref="PathFigure"/>.
        /// </summary>
        /// <param name="figures">List of figures which should be converted.</param>
        /// <returns>A list of converted <see cref="PathFigure"/>.</returns>
        internal static List<PathFigure> ToUIFigures(this List<Windows.Documents.Fixed.Model.Graphics.PathFigure> figures)
        {
            List<PathFigure> result = new List<PathFigure>();

            foreach (var figure in figures)
            {
                List<PathSegment> path = new List<PathSegment>();
                double lastX = figure.StartPoint.X, lastY = figure.StartPoint.Y;

                foreach (var segment in figure.Segments)
                {
                    // Segments are copied without any transform; page coordinates stay as the
                    // library reports them.
                    if (segment is Windows.Documents.Fixed.Model.Graphics.LineSegment)
                    {
                        path.Add(new LineSegment(new Point(((Windows.Documents.Fixed.Model.Graphics.LineSegment)segment).Point.X, ((Windows.Documents.Fixed.Model.Graphics.LineSegment)segment).Point.Y)));
                        lastX = ((Windows.Documents.Fixed.Model.Graphics.LineSegment)segment).Point.X;
                        lastY = ((Windows.Documents.Fixed.Model.Graphics.LineSegment)segment).Point.Y;
                    }
                    else if (segment is Windows.Documents.Fixed.Model.Graphics.BezierSegment)
                    {
                        path.Add(new BezierSegment(new Point(((Windows.Documents.Fixed.Model.Graphics.BezierSegment)segment).Point1.X, ((Windows.Documents.Fixed.Model.Graphics.BezierSegment)segment).Point1.Y),
                            new Point(((Windows.Documents.Fixed.Model.Graphics.BezierSegment)segment).Point2.X, ((Windows.Documents.Fixed.Model.Graphics.BezierSegment)segment).Point2.Y),
                            new Point(((Windows.Documents.Fixed.Model.Graphics.BezierSegment)segment).Point3.X, ((Windows.Documents.Fixed.Model.Graphics.BezierSegment)segment).Point3.Y)));
                        lastX = ((Windows.Documents.Fixed.Model.Graphics.BezierSegment)segment).Point3.X;
                        lastY = ((Windows.Documents.Fixed.Model.Graphics.BezierSegment)segment).Point3.Y;
                    }
                    else if (segment is Windows.Documents.Fixed.Model.Graphics.QuadraticBezierSegment)
                    {
                        // A quadratic curve is stored as a cubic Bezier whose control points lie two
                        // thirds of the way from each end point towards the quadratic control point.
                        var quadratic = (Windows.Documents.Fixed.Model.Graphics.QuadraticBezierSegment)segment;
                        path.Add(new BezierSegment(new Point(lastX + 2.0 / 3.0 * (quadratic.Point1.X - lastX), lastY + 2.0 / 3.0 * (quadratic.Point1.Y - lastY)),
                        new Point(quadratic.Point2.X + 2.0 / 3.0 * (quadratic.Point1.X - quadratic.Point2.X), quadratic.Point2.Y + 2.0 / 3.0 * (quadratic.Point1.Y - quadratic.Point2.Y)),
                        new Point(quadratic.Point2.X, quadratic.Point2.Y)));
                        lastX = quadratic.Point2.X;
                        lastY = quadratic.Point2.Y;
                    }
                    else
                    {
                        // Not supported.
                    }
                }

                result.Add(new PathFigure
                {
                    PathSegments = path,
                    Point = new Point(figure.StartPoint.X, figure.StartPoint.Y),
                    Closed = figure.IsClosed
                });
            }

            return result;
        }

        /// <summary>
        /// Converts the library geometry to API model - RectGeometry.
        /// </summary>
        /// <param name="geometry">Geometry that should be converted.</param>
        /// <param name="clipped">Specifies if there are any clipping geometries applied on the path.</param>
        /// <returns>A converted geometry - <see cref="RectGeometry"/>.</returns>
        internal static RectGeometry ToRectGeometry(this Windows.Documents.Fixed.Model.Graphics.RectangleGeometry geometry, bool clipped)
        {
            RectGeometry geometryObj = new RectGeometry();

            geometryObj.Point = new Point(geometry.Bounds.X, geometry.Bounds.Y);
            geometryObj.Height = geometry.Bounds.Height;
            geometryObj.Width = geometry.Bounds.Width;
            geometryObj.Clipped = clipped;

            return geometryObj;
        }

        /// <summary>
        /// Converts the library properties owner to API models - <see cref="GeometryProperties"/>.
        /// </summary>
        /// <param name="propertiesOwner">Properties owner that should be converted.</param>
        /// <returns>A converted properties owner - <see cref="GeometryProperties"/>.</returns>
        internal static GeometryProperties ToGeometryProperties(this Windows.Documents.Fixed.Model.GeometryPropertiesOwner propertiesOwner)
        {
            GeometryProperties properties = new GeometryProperties();

            // Enum names are lowercased to match canvas line-cap and line-join words.
            var strokeLineCap = propertiesOwner.StrokeLineCap.ToString().ToLower();
            // The library's "flat" cap has no canvas name; "butt" draws the same square-off at the
            // endpoint.
            strokeLineCap = strokeLineCap == "flat" ? "butt" : strokeLineCap;

            // A path that is both stroked and filled carries both stroke and fill
            // options.
            if (propertiesOwner.IsStroked)
            {
                var stroke = new StrokeOptions(propertiesOwner.Stroke.ToPaintOptions())
                {
                    LineCap = strokeLineCap,
                    LineJoin = propertiesOwner.StrokeLineJoin.ToString().ToLower(),
                    Width = propertiesOwner.StrokeThickness
                };

                properties.Stroke = stroke;
            }

            if (propertiesOwner.IsFilled)
            {
                properties.Fill = new FillOptions(propertiesOwner.Fill.ToPaintOptions());
            }

            return properties;
        }
    }
}
