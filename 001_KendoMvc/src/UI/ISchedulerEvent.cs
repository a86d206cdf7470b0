namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Marks the type of the events a scheduler shows.
    /// </summary>
    public interface ISchedulerEvent
    {
    }
}
