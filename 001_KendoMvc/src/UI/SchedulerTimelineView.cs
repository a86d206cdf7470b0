namespace Kendo.Mvc.UI
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represent configuration of the timeline view in Kendo UI.
    /// </summary>
    public class SchedulerTimelineView : SchedulerTimelineViewBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SchedulerTimelineView"/> class.
        /// </summary>
        public SchedulerTimelineView(IScheduler scheduler) : base(SchedulerViewType.Timeline, scheduler)
        {
        }
    }
}
