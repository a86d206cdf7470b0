/*
 * Configures a DateInput widget through chained calls; each writes one property of the component
 * given to the constructor and returns the same builder. Plain settings are stored as given.
 * Label, messages and events are handed to their own builders, which edit objects the component
 * already holds.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the DateInput widget.
    /// </summary>
    public class DateInputBuilder : WidgetBuilderBase<DateInput, DateInputBuilder>
    {
        public DateInputBuilder(DateInput component) : base(component)
        {
        }

        /// <summary>
        /// The value is stored as given; this builder does not check it against Min or Max.
        /// </summary>
        public DateInputBuilder Value(DateTime value)
        {
            Component.Value = value;
            return this;
        }

        /// <summary>
        /// Min and Max are set independently, and nothing here checks that Min is not later than
        /// Max.
        /// </summary>
        public DateInputBuilder Min(DateTime value)
        {
            Component.Min = value;
            return this;
        }

        public DateInputBuilder Max(DateTime value)
        {
            Component.Max = value;
            return this;
        }

        public DateInputBuilder Format(string value)
        {
            Component.Format = value;
            return this;
        }

        public DateInputBuilder Culture(string value)
        {
            Component.Culture = value;
            return this;
        }

        /// <summary>
        /// Enable and Readonly are separate flags; setting one does not change the other.
        /// </summary>
        public DateInputBuilder Enable(bool value)
        {
            Component.Enable = value;
            return this;
        }

        public DateInputBuilder Readonly(bool value)
        {
            Component.Readonly = value;
            return this;
        }

        public DateInputBuilder AutoAdjust(bool value)
        {
            Component.AutoAdjust = value;
            return this;
        }

        public DateInputBuilder AutoSwitchParts(bool value)
        {
            Component.AutoSwitchParts = value;
            return this;
        }

        public DateInputBuilder InputMode(string value)
        {
            Component.InputMode = value;
            return this;
        }

        public DateInputBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public DateInputBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public DateInputBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public DateInputBuilder Label(Action<DateInputLabelSettingsBuilder> configurator)
        {
            // The label builder works on Component.Label itself, so several Label calls edit the
            // same settings object.
            configurator(new DateInputLabelSettingsBuilder(Component.Label));
            return this;
        }

        public DateInputBuilder Messages(Action<DatePickerBaseMessagesDateInputSettingsBuilder> configurator)
        {
            configurator(new DatePickerBaseMessagesDateInputSettingsBuilder(Component.Messages));
            return this;
        }

        public DateInputBuilder Events(Action<DateInputEventBuilder> configurator)
        {
            // Handlers go into the component's existing Events collection, so repeated Events
            // calls edit that same collection.
            configurator(new DateInputEventBuilder(Component.Events));
            return this;
        }
    }
}
