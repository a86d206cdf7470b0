/*
 * Multi-day scheduler view that passes the WorkWeek view type to its base.
 */
namespace Kendo.Mvc.UI
{
    public class SchedulerWorkWeekView : SchedulerMultiDayView
    {
        public SchedulerWorkWeekView(IScheduler scheduler)
            : base(SchedulerViewType.WorkWeek, scheduler)
        {
        }
    }
}
