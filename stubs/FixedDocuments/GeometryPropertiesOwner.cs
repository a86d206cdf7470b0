// Stand-in for the fill and stroke settings of the PDF document-processing library that part 006
// uses; that library is not served here.
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public enum LineCap
    {
        Flat,
        Round,
        Square,
    }

    public enum LineJoin
    {
        Miter,
        Round,
        Bevel,
    }

    public class GeometryPropertiesOwner
    {
        public bool IsFilled { get; set; }
        public bool IsStroked { get; set; }
        public ColorBase Fill { get; set; }
        public ColorBase Stroke { get; set; }
        public double StrokeThickness { get; set; }
        public LineCap StrokeLineCap { get; set; }
        public LineJoin StrokeLineJoin { get; set; }
    }
}
