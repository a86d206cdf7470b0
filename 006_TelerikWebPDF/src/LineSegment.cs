namespace Telerik.Web.PDF
{
    /// <summary>
    /// A straight segment that holds only its end point.
    /// </summary>
    public class LineSegment : PathSegment
    {
        public Point P1 { get; set; }

        public LineSegment(Point p1) : base()
        {
            this.P1 = p1;
        }

        /// <summary>
        /// Applies a transformation on the segment.
        /// </summary>
        /// <param name="textMatrix">The applied transformation.</param>
        internal void Transform(DOMMatrix textMatrix)
        {
            // Replaces the point in place; calling twice transforms twice.
            this.P1 = textMatrix.Transform(this.P1);
        }
    }
}
