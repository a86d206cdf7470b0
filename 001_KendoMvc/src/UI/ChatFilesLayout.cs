namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the layouts of the files of a Chat message.
    /// </summary>
    public enum ChatFilesLayout
    {
        Vertical,
        Horizontal,
        Wrap
    }
}
