namespace Kendo.Mvc.UI
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represent configuration of the timeline work week view in Kendo UI.
    /// </summary>
    public class SchedulerTimelineWorkWeekView : SchedulerTimelineViewBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SchedulerTimelineWorkWeekView"/> class.
        /// </summary>
        public SchedulerTimelineWorkWeekView(IScheduler scheduler) : base(SchedulerViewType.TimelineWorkWeek, scheduler)
        {
        }
    }
}
