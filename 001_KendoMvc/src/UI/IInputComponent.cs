namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Describes the API for a server-side wrapper for an input component.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IInputComponent<T> : IWidget, IHtmlAttributesContainer where T : struct
    {
        /// <summary>
        /// Gets or sets value.
        /// </summary>
        /// <value> The value.</value>
        T? Value { get; set; }
    }
}
