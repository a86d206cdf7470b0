namespace Kendo.Mvc.UI.Fluent
{
    public class SchedulerBuilder<T> : WidgetBuilderBase<Scheduler<T>, SchedulerBuilder<T>>, IHideObjectMembers
        where T : class, ISchedulerEvent
    {
        public SchedulerBuilder(Scheduler<T> component)
            : base(component)
        {
        }
    }
}
