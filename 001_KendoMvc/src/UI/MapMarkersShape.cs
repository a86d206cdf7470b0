namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The shape of a map marker.
    /// </summary>
    public enum MapMarkersShape
    {
        Pin,
        PinTarget
    }
}
