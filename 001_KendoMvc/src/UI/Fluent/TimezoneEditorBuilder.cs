/*
 * Fluent builder for the TimezoneEditor component: Value sets its value directly, and Events runs
 * a caller lambda over a TimezoneEditorEventBuilder that wraps the component's event map.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the TimezoneEditor widget.
    /// </summary>
    public class TimezoneEditorBuilder : WidgetBuilderBase<TimezoneEditor, TimezoneEditorBuilder>
    {
        public TimezoneEditorBuilder(TimezoneEditor component) : base(component)
        {
        }

        public TimezoneEditorBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        public TimezoneEditorBuilder Events(Action<TimezoneEditorEventBuilder> configurator)
        {
            configurator(new TimezoneEditorEventBuilder(Component.Events));
            return this;
        }
    }
}
