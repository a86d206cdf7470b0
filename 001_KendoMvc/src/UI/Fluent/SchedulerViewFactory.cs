/*
 * Adds scheduler views to a list shared with the caller. Each public method makes a new view bound
 * to the given scheduler, lets an optional action adjust it, and appends it through one private
 * helper, so calling the same method twice adds two views. Views keep the order of the calls.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds views to a scheduler; each action may set the view's title, hours and whether it is
    /// shown first.
    /// </summary>
    public class SchedulerViewFactory : IHideObjectMembers
    {
        private readonly IScheduler scheduler;
        private readonly List<SchedulerViewBase> views;

        public SchedulerViewFactory(IScheduler scheduler, List<SchedulerViewBase> views)
        {
            this.scheduler = scheduler;
            this.views = views;
        }

        public SchedulerViewFactory WeekView(Action<SchedulerWeekView> configurator = null)
        {
            // Without an action, the view is added with whatever its constructor sets.
            return Add(new SchedulerWeekView(scheduler), configurator);
        }

        public SchedulerViewFactory WorkWeekView(Action<SchedulerWorkWeekView> configurator = null)
        {
            return Add(new SchedulerWorkWeekView(scheduler), configurator);
        }

        public SchedulerViewFactory TimelineView(Action<SchedulerTimelineView> configurator = null)
        {
            return Add(new SchedulerTimelineView(scheduler), configurator);
        }

        public SchedulerViewFactory TimelineWeekView(Action<SchedulerTimelineWeekView> configurator = null)
        {
            return Add(new SchedulerTimelineWeekView(scheduler), configurator);
        }

        public SchedulerViewFactory TimelineWorkWeekView(Action<SchedulerTimelineWorkWeekView> configurator = null)
        {
            return Add(new SchedulerTimelineWorkWeekView(scheduler), configurator);
        }

        public SchedulerViewFactory TimelineMonthView(Action<SchedulerTimelineMonthView> configurator = null)
        {
            return Add(new SchedulerTimelineMonthView(scheduler), configurator);
        }

        /// <summary>
        /// Generic so that each action sees the concrete view type and can reach that view's own
        /// properties.
        /// </summary>
        private SchedulerViewFactory Add<TView>(TView view, Action<TView> configurator) where TView : SchedulerViewBase
        {
            // The action runs before the view is added, so if it throws, the view never reaches
            // the list; a null action skips this step.
            configurator?.Invoke(view);
            views.Add(view);

            return this;
        }
    }
}
