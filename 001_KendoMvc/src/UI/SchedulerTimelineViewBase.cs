using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Base of the scheduler views that show hours (along a timeline): the hours shown, written as
    /// "HH:mm" when set.
    /// </summary>
    public abstract class SchedulerTimelineViewBase : SchedulerViewBase
    {
        protected SchedulerTimelineViewBase(SchedulerViewType type, IScheduler scheduler)
            : base(type, scheduler)
        {
        }

        public System.DateTime? StartTime { get; set; }

        public System.DateTime? EndTime { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            base.Serialize(json);

            if (StartTime.HasValue)
            {
                json["startTime"] = StartTime.Value.ToString("HH:mm");
            }

            if (EndTime.HasValue)
            {
                json["endTime"] = EndTime.Value.ToString("HH:mm");
            }
        }
    }
}
