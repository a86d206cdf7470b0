namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the configuration of the Grid detail template.
    /// </summary>
    /// <typeparam name="TModel"></typeparam>
    public interface IGridDetailTemplate<TModel> where TModel : class
    {
        /// <summary>
        /// Gets the detail template of the current Grid.
        /// </summary>
        /// <value>The template.</value>
        HtmlTemplate<TModel> Template { get; }

        /// <summary>
        /// Gets or sets the detail template for client-side rendering of the current Grid.
        /// </summary>
        /// <value>The template.</value>
        string ClientTemplate { get; set; }
    }
}
