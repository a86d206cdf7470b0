using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder of a scheduler: its data source, views, resources, texts and first day.
    /// </summary>
    public class SchedulerBuilder<T> : WidgetBuilderBase<Scheduler<T>, SchedulerBuilder<T>>, IHideObjectMembers
        where T : class, ISchedulerEvent
    {
        public SchedulerBuilder(Scheduler<T> component)
            : base(component)
        {
        }

        /// <summary>
        /// Configures the Ajax data source of the events; its model is made from the event type.
        /// </summary>
        public SchedulerBuilder<T> DataSource(Action<SchedulerAjaxDataSourceBuilder<T>> configurator)
        {
            if (!(Component.DataSource.Schema.Model is SchedulerModelDescriptor))
            {
                Component.DataSource.Schema.Model = new SchedulerModelDescriptor(typeof(T));
            }

            configurator(new SchedulerAjaxDataSourceBuilder<T>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));

            return this;
        }

        /// <summary>
        /// Gives the events inline.
        /// </summary>
        public SchedulerBuilder<T> BindTo(System.Collections.Generic.IEnumerable<T> events)
        {
            Component.DataSource.Data = events;

            return this;
        }

        public SchedulerBuilder<T> Views(Action<SchedulerViewFactory> configurator)
        {
            configurator(new SchedulerViewFactory(Component, Component.Views));

            return this;
        }

        /// <summary>
        /// Adds a resource bound to the given field of the events; the action sets its title,
        /// fields and items.
        /// </summary>
        public SchedulerBuilder<T> Resource(string field, Action<SchedulerResource> configurator)
        {
            var resource = new SchedulerResource(field);

            configurator(resource);
            Component.Resources.Add(resource);

            return this;
        }

        public SchedulerBuilder<T> Messages(Action<SchedulerMessagesSettingsBuilder<T>> configurator)
        {
            configurator(new SchedulerMessagesSettingsBuilder<T>(Component.Messages));

            return this;
        }

        public SchedulerBuilder<T> Pdf(Action<PDFSettingsBuilder> configurator)
        {
            configurator(new PDFSettingsBuilder(Component.Pdf));

            return this;
        }

        public SchedulerBuilder<T> Date(DateTime value)
        {
            Component.Date = value;

            return this;
        }

        public SchedulerBuilder<T> Timezone(string value)
        {
            Component.Timezone = value;

            return this;
        }

        public SchedulerBuilder<T> Height(int value)
        {
            Component.Height = value;

            return this;
        }
    }
}
