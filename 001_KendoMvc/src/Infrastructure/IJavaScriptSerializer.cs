namespace Kendo.Mvc.Serialization
{
    /// <summary>
    /// Turns option values into JavaScript source.
    /// </summary>
    public interface IJavaScriptSerializer
    {
        /// <summary>
        /// Returns the JavaScript literal of the value.
        /// </summary>
        string Serialize(object value);
    }
}
