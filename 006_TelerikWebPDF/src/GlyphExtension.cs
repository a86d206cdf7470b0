using System;
using System.Collections.Generic;

namespace Telerik.Web.PDF
{
    /// <summary>
    /// Class defining extensions for glyphs.
    /// </summary>
    internal static class GlyphExtension
    {
        /// <summary>
        /// Converts fixed glyph outline collection to API model - <see cref="PathGeometry"/>.
        /// </summary>
        /// <param name="glyphCollection">Glyph outline collection that should be converted to API model.</param>
        /// <param name="matrix">Transform/form matrix of glyph text.</param>
        /// <returns>An API model - <see cref="PathGeometry"/>.</returns>
        internal static PathGeometry ToPathGeometry(this Windows.Documents.Core.Fonts.Glyphs.GlyphOutlinesCollection glyphCollection, Telerik.Documents.Primitives.Matrix matrix)
        {
            // One matrix is built once and applied to every figure of the glyph run.
            var textMatrix = matrix.ToDOMMatrix();
            var glyph = new PathGeometry();

            foreach (var figure in glyphCollection)
            {
                glyph.Figures.Add(figure.ToUIFigure(textMatrix));
            }

            // Glyph outlines are marked multi-path; no bounds, size or point are set here.
            glyph.Type = GeometryType.MultiPath;

            return glyph;
        }

        /// <summary>
        /// Converts <see cref="Windows.Documents.Core.Shapes.PathFigure"/> to a <see cref="PathFigure"/>.
        /// </summary>
        /// <param name="figure"><see cref="Windows.Documents.Core.Shapes.PathFigure"/> that should be converted.</param>
        /// <param name="textMatrix">Transform matrix of the figure.</param>
        /// <returns>A converted <see cref="PathFigure"/>.</returns>
        internal static PathFigure ToUIFigure(this Windows.Documents.Core.Shapes.PathFigure figure, DOMMatrix textMatrix)
        {
            List<PathSegment> path = new List<PathSegment>();
            double lastX = figure.StartPoint.X, lastY = figure.StartPoint.Y;

            foreach (var segment in figure.Segments)
            {
                // Unlike page paths, glyph segments are moved into place here through the text
                // matrix, so their points leave in page coordinates.
                if (segment is Windows.Documents.Core.Shapes.LineSegment)
                {
                    var transformed = new LineSegment(new Point(((Windows.Documents.Core.Shapes.LineSegment)segment).Point.X, ((Windows.Documents.Core.Shapes.LineSegment)segment).Point.Y));
                    transformed.Transform(textMatrix);
                    path.Add(transformed);
                    lastX = ((Windows.Documents.Core.Shapes.LineSegment)segment).Point.X;
                    lastY = ((Windows.Documents.Core.Shapes.LineSegment)segment).Point.Y;
                }
                else if (segment is Windows.Documents.Core.Shapes.BezierSegment)
                {
                    var transformed = new BezierSegment(new Point(((Windows.Documents.Core.Shapes.BezierSegment)segment).Point1.X, ((Windows.Documents.Core.Shapes.BezierSegment)segment).Point1.Y),
                            new Point(((Windows.Documents.Core.Shapes.BezierSegment)segment).Point2.X, ((Windows.Documents.Core.Shapes.BezierSegment)segment).Point2.Y),
                            new Point(((Windows.Documents.Core.Shapes.BezierSegment)segment).Point3.X, ((Windows.Documents.Core.Shapes.BezierSegment)segment).Point3.Y));
                    transformed.Transform(textMatrix);
                    path.Add(transformed);
                    lastX = ((Windows.Documents.Core.Shapes.BezierSegment)segment).Point3.X;
                    lastY = ((Windows.Documents.Core.Shapes.BezierSegment)segment).Point3.Y;
                }
                else if (segment is Windows.Documents.Core.Shapes.QuadraticBezierSegment)
                {
                    // A quadratic curve is stored as a cubic Bezier whose control points lie two
                    // thirds of the way from each end point towards the quadratic control point.
                    var quadratic = (Windows.Documents.Core.Shapes.QuadraticBezierSegment)segment;
                    var transformed = new BezierSegment(new Point(lastX + 2.0 / 3.0 * (quadratic.Point1.X - lastX), lastY + 2.0 / 3.0 * (quadratic.Point1.Y - lastY)),
                        new Point(quadratic.Point2.X + 2.0 / 3.0 * (quadratic.Point1.X - quadratic.Point2.X), quadratic.Point2.Y + 2.0 / 3.0 * (quadratic.Point1.Y - quadratic.Point2.Y)),
                        new Point(quadratic.Point2.X, quadratic.Point2.Y));
                    transformed.Transform(textMatrix);
                    path.Add(transformed);
                    lastX = quadratic.Point2.X;
                    lastY = quadratic.Point2.Y;
                }
                else
                {
                    // Not supported.
                }
            }

            return new PathFigure
            {
                PathSegments = path,
                Point = textMatrix.Transform(new Point(figure.StartPoint.X, figure.StartPoint.Y)),
                Closed = figure.IsClosed
            };
        }
    }
}
