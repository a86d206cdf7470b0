/*
 * Sets up a Switch widget through chained calls that each store one value on the Switch passed in
 * and return the same builder. Messages and Events instead give a configurator a settings builder
 * or an event builder that wraps the Switch's message settings or its event dictionary. Size and
 * the two rounding setters take nullable values, so null can be assigned back after an earlier
 * call.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class SwitchBuilder : WidgetBuilderBase<Switch, SwitchBuilder>, IHideObjectMembers
    {
        private readonly Switch container;

        public SwitchBuilder(Switch component)
            : base(component)
        {
            container = component;
        }

        public SwitchBuilder Checked(bool value)
        {
            container.Checked = value;

            return this;
        }

        public SwitchBuilder Enabled(bool value)
        {
            container.Enabled = value;

            return this;
        }

        public SwitchBuilder ReadOnly(bool value)
        {
            container.ReadOnly = value;

            return this;
        }

        /// <summary>
        /// Width is typed as object, so a number or a string is stored exactly as given, with no
        /// conversion here.
        /// </summary>
        public SwitchBuilder Width(object value)
        {
            container.Width = value;

            return this;
        }

        public SwitchBuilder Messages(Action<SwitchMessagesSettingsBuilder> configurator)
        {
            configurator(new SwitchMessagesSettingsBuilder(container.Messages));

            return this;
        }

        public SwitchBuilder Size(ComponentSize? value)
        {
            container.Size = value;

            return this;
        }

        public SwitchBuilder TrackRounded(Rounded? value)
        {
            container.TrackRounded = value;

            return this;
        }

        public SwitchBuilder ThumbRounded(Rounded? value)
        {
            container.ThumbRounded = value;

            return this;
        }

        #region " Events "

        public SwitchBuilder Events(Action<SwitchEventBuilder> configurator)
        {
            configurator(new SwitchEventBuilder(Component.Events));
            return this;
        }
        #endregion

        /// <summary>
        /// This explicit IHideObjectMembers implementation keeps GetType reachable through the
        /// interface and delegates to the normal object GetType.
        /// </summary>
        Type IHideObjectMembers.GetType() { return GetType(); }
    }
}
