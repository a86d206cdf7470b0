/*
 * Fluent builder for a Timeline<T> component inherited through WidgetBuilderBase. Each method
 * assigns one component property and returns this for chaining. Nothing here validates a setting
 * or checks how settings combine. The Data*Field methods take field names as plain strings, so a
 * name that matches no member of T is not caught here.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Timeline; each call overwrites the value an earlier call set.
    /// </summary>
    public class TimelineBuilder<T> : WidgetBuilderBase<Timeline<T>, TimelineBuilder<T>>, IHideObjectMembers where T : class
    {
        public TimelineBuilder(Timeline<T> component)
            : base(component)
        {
        }

        public TimelineBuilder<T> Orientation(TimelineOrientation value)
        {
            Component.Orientation = value;
            return this;
        }

        /// <summary>
        /// Stored independently of Orientation; this builder does not check how the two combine.
        /// </summary>
        public TimelineBuilder<T> AlternatingMode(bool value)
        {
            Component.AlternatingMode = value;
            return this;
        }

        public TimelineBuilder<T> CollapsibleEvents(bool value)
        {
            Component.CollapsibleEvents = value;
            return this;
        }

        /// <summary>
        /// The format string is stored verbatim and is not parsed here.
        /// </summary>
        public TimelineBuilder<T> DateFormat(string value)
        {
            Component.DateFormat = value;
            return this;
        }

        public TimelineBuilder<T> ShowDateLabels(bool value)
        {
            Component.ShowDateLabels = value;
            return this;
        }

        public TimelineBuilder<T> Navigatable(bool value)
        {
            Component.Navigatable = value;
            return this;
        }

        /// <summary>
        /// This and the other Data*Field setters store a field name only; nothing here checks it
        /// against the members of T.
        /// </summary>
        public TimelineBuilder<T> DataDateField(string value)
        {
            Component.DataDateField = value;
            return this;
        }

        public TimelineBuilder<T> DataTitleField(string value)
        {
            Component.DataTitleField = value;
            return this;
        }

        public TimelineBuilder<T> DataSubtitleField(string value)
        {
            Component.DataSubtitleField = value;
            return this;
        }

        public TimelineBuilder<T> DataDescriptionField(string value)
        {
            Component.DataDescriptionField = value;
            return this;
        }

        public TimelineBuilder<T> DataImagesField(string value)
        {
            Component.DataImagesField = value;
            return this;
        }

        public TimelineBuilder<T> DataActionsField(string value)
        {
            Component.DataActionsField = value;
            return this;
        }

        /// <summary>
        /// The template text is stored as given and is not compiled or checked by the builder.
        /// </summary>
        public TimelineBuilder<T> EventTemplate(string value)
        {
            Component.EventTemplate = value;
            return this;
        }
    }
}
