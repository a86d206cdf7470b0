namespace Kendo.Mvc.UI
{
    using Newtonsoft.Json;
    /// <summary>
    /// Represent configuration of the week view in Kendo UI
    /// </summary>
    public class SchedulerWeekView : SchedulerMultiDayView
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SchedulerWeekView"/> class.
        /// </summary>
        public SchedulerWeekView(IScheduler scheduler): base(SchedulerViewType.Week, scheduler)
        {
        }
    }
}
