// Stand-in for the page geometries (path and rectangle) of the PDF document-processing library
// that part 006 uses; that library is not served here. Coordinates are PDF user space.
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Documents.Primitives;

namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    public abstract class GeometryBase
    {
        public abstract Rect Bounds { get; }
    }

    public class RectangleGeometry : GeometryBase
    {
        public RectangleGeometry(Rect rect)
        {
            Rect = rect;
        }

        public Rect Rect { get; }

        public override Rect Bounds => Rect;
    }

    public class PathGeometry : GeometryBase
    {
        public List<PathFigure> Figures { get; } = new List<PathFigure>();

        /// <summary>
        /// The box around every start, control and end point of the figures.
        /// </summary>
        public override Rect Bounds
        {
            get
            {
                var points = Figures.SelectMany(f => new[] { f.StartPoint }.Concat(f.Segments.SelectMany(PointsOf))).ToList();
                if (points.Count == 0)
                {
                    return new Rect();
                }

                double left = points.Min(p => p.X), bottom = points.Min(p => p.Y);
                return new Rect(left, bottom, points.Max(p => p.X) - left, points.Max(p => p.Y) - bottom);
            }
        }

        private static IEnumerable<Point> PointsOf(PathSegment segment)
        {
            switch (segment)
            {
                case LineSegment line: return new[] { line.Point };
                case BezierSegment bezier: return new[] { bezier.Point1, bezier.Point2, bezier.Point3 };
                case QuadraticBezierSegment quadratic: return new[] { quadratic.Point1, quadratic.Point2 };
                default: return Array.Empty<Point>();
            }
        }
    }

    public class PathFigure
    {
        public List<PathSegment> Segments { get; } = new List<PathSegment>();
        public Point StartPoint { get; set; }
        public bool IsClosed { get; set; }
    }

    public abstract class PathSegment
    {
    }

    public class LineSegment : PathSegment
    {
        public Point Point { get; set; }
    }

    public class BezierSegment : PathSegment
    {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }
        public Point Point3 { get; set; }
    }

    /// <summary>
    /// A quadratic curve: its control point and its end point.
    /// </summary>
    public class QuadraticBezierSegment : PathSegment
    {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }
    }
}
