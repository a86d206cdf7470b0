namespace Kendo.Mvc.UI
{
    using System;

    /// <summary>
    /// Defines configuration of a grid template column.
    /// </summary>
    /// <typeparam name="T">The type of the model bound to the Grid.</typeparam>
    public interface IGridTemplateColumn<T> : IGridColumn where T : class
    {
        /// <summary>
        /// Gets or sets a template.
        /// </summary>
        Action<T> Template { get; set; }
    }
}
