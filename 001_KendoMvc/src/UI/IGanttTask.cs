namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Marks the type of the tasks a gantt shows.
    /// </summary>
    public interface IGanttTask
    {
    }
}
