namespace Telerik.Web.PDF
{
    /// <summary>
    /// A rectangle: its corner is the point and its extent the size.
    /// </summary>
    public class RectGeometry : GeometryBase
    {
        public RectGeometry() : base()
        {
            Type = GeometryType.Rect;
        }
    }
}
