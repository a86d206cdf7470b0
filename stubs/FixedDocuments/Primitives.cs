// Stand-in for the primitives (matrix, point, size, rectangle) of the PDF document-processing
// library that part 006 uses; that library is not served here.
namespace Telerik.Documents.Primitives
{
    /// <summary>
    /// Affine matrix; a point (x, y) maps to (x*M11 + y*M21 + OffsetX, x*M12 + y*M22 + OffsetY).
    /// </summary>
    public struct Matrix
    {
        public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
        {
            M11 = m11; M12 = m12; M21 = m21; M22 = m22; OffsetX = offsetX; OffsetY = offsetY;
        }

        public double M11 { get; }
        public double M12 { get; }
        public double M21 { get; }
        public double M22 { get; }
        public double OffsetX { get; }
        public double OffsetY { get; }

        /// <summary>
        /// Composes as nested transforms do: the result applies <paramref name="inner"/> first and
        /// then <paramref name="outer"/>, so a chain folded outermost first is outer * inner.
        /// </summary>
        public static Matrix operator *(Matrix outer, Matrix inner)
        {
            return new Matrix(
                inner.M11 * outer.M11 + inner.M12 * outer.M21,
                inner.M11 * outer.M12 + inner.M12 * outer.M22,
                inner.M21 * outer.M11 + inner.M22 * outer.M21,
                inner.M21 * outer.M12 + inner.M22 * outer.M22,
                inner.OffsetX * outer.M11 + inner.OffsetY * outer.M21 + outer.OffsetX,
                inner.OffsetX * outer.M12 + inner.OffsetY * outer.M22 + outer.OffsetY);
        }
    }

    public struct Point
    {
        public Point(double x, double y)
        {
            X = x; Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }

    public struct Size
    {
        public Size(double width, double height)
        {
            Width = width; Height = height;
        }

        public double Width { get; }
        public double Height { get; }
    }

    public struct Rect
    {
        public Rect(double x, double y, double width, double height)
        {
            X = x; Y = y; Width = width; Height = height;
        }

        public double X { get; }
        public double Y { get; }
        public double Width { get; }
        public double Height { get; }
    }
}
