namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines an editor tool.
    /// </summary>
    public interface IEditorTool
    {
        /// <summary>
        /// Gets or sets the tool name.
        /// </summary>
        string Name { get; set; }
    }
}
