// Stand-in for the glyph outline shapes of the PDF document-processing library that part 006
// uses; that library is not served here. Outlines are in glyph space, one unit per font size.
using System.Collections.Generic;
using Telerik.Documents.Primitives;

namespace Telerik.Windows.Documents.Core.Fonts.Glyphs
{
    public class GlyphOutlinesCollection : List<Shapes.PathFigure>
    {
    }
}

namespace Telerik.Windows.Documents.Core.Shapes
{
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
