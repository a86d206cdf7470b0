/*
 * Cubic Bezier segment holding two control points and the end point, which ArrayExtension
 * serializes in P1, P2, P3 order.
 */
namespace Telerik.Web.PDF
{
    public class BezierSegment : PathSegment
    {
        public Point P1 { get; set; }

        public Point P2 { get; set; }

        public Point P3 { get; set; }


        public BezierSegment(Point p1, Point p2, Point p3) : base()
        {
            this.P1 = p1;
            this.P2 = p2;
            this.P3 = p3;
        }

        /// <summary>
        /// Applies a transformation on the segment.
        /// </summary>
        /// <param name="matrix">The applied transformation.</param>
        internal void Transform(DOMMatrix matrix)
        {
            // All three points go through the same matrix, since GlyphExtension calls this to move
            // glyph outlines into text space.
            P1 = matrix.Transform(P1);
            P2 = matrix.Transform(P2);
            P3 = matrix.Transform(P3);
        }
    }
}
