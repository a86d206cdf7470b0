namespace Kendo.Mvc.UI
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represent configuration of the month view in Kendo UI.
    /// </summary>
    public class SchedulerTimelineMonthView : SchedulerTimelineViewBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SchedulerTimelineMonthView"/> class.
        /// </summary>
        public SchedulerTimelineMonthView(IScheduler scheduler) : base(SchedulerViewType.TimelineMonth, scheduler)
        {
        }
    }
}
