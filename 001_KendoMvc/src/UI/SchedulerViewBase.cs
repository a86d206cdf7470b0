using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A view of the scheduler: its type (written in camel case, e.g. "timelineWeek"), title and
    /// whether it is the one shown first.
    /// </summary>
    public abstract class SchedulerViewBase : JsonObject
    {
        protected SchedulerViewBase(SchedulerViewType type, IScheduler scheduler)
        {
            Type = type;
            Scheduler = scheduler;
        }

        public SchedulerViewType Type { get; private set; }

        public IScheduler Scheduler { get; private set; }

        public string Title { get; set; }

        public bool? Selected { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var type = Type.ToString();

            json["type"] = char.ToLowerInvariant(type[0]) + type.Substring(1);

            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (Selected.HasValue)
            {
                json["selected"] = Selected;
            }
        }
    }
}
