/*
 * Fill paint that copies color and opacity from PaintOptions and adds nothing else.
 */
namespace Telerik.Web.PDF
{
    public class FillOptions : PaintOptions
    {
        public FillOptions(PaintOptions options) : base(options)
        {
        }
    }
}
