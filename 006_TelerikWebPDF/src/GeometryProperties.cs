/*
 * Either option may be null, and GeometryBase serializes only the non-null ones.
 */
namespace Telerik.Web.PDF
{
    public class GeometryProperties
    {
        public FillOptions Fill { get; set; }

        public StrokeOptions Stroke { get; set; }
    }
}
