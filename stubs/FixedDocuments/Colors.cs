// Stand-in for the colours of the PDF document-processing library that part 006 uses; that
// library is not served here.
namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    /// <summary>
    /// A paint colour; a colour with no RGB form (a pattern) stays a plain ColorBase.
    /// </summary>
    public class ColorBase
    {
    }

    public class RgbColor : ColorBase
    {
        public RgbColor(double alpha, byte r, byte g, byte b)
        {
            A = alpha; R = r; G = g; B = b;
        }

        /// <summary>
        /// Opacity from 0 (clear) to 1 (opaque).
        /// </summary>
        public double A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
    }
}
