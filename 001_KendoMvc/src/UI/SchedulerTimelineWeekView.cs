namespace Kendo.Mvc.UI
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represent configuration of the timeline week view in Kendo UI.
    /// </summary>
    public class SchedulerTimelineWeekView : SchedulerTimelineViewBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SchedulerTimelineWeekView"/> class.
        /// </summary>
        public SchedulerTimelineWeekView(IScheduler scheduler) : base(SchedulerViewType.TimelineWeek, scheduler)
        {
        }
    }
}
