namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The scheduler a view belongs to, whatever the type of its events.
    /// </summary>
    public interface IScheduler
    {
    }
}
