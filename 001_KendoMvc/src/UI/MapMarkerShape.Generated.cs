namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the MapMarkerShape
    /// </summary>
    public enum MapMarkerShape
    {
        /// <summary>
        /// Pin
        /// </summary>
        Pin,
        /// <summary>
        /// Circle
        /// </summary>
        Circle
    }
}
