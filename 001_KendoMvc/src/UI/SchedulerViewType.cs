namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The kinds of scheduler views.
    /// </summary>
    public enum SchedulerViewType
    {
        Week,
        WorkWeek,
        Timeline,
        TimelineWeek,
        TimelineWorkWeek,
        TimelineMonth
    }
}
