/*
 * Fluent builder that sets the Value and Text of one TimeDurationPickerShortcut, kept in a
 * readonly field, and returns itself so both calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a preset duration of a time duration picker.
    /// </summary>
    public class TimeDurationPickerShortcutBuilder : IHideObjectMembers
    {
        private readonly TimeDurationPickerShortcut container;

        public TimeDurationPickerShortcutBuilder(TimeDurationPickerShortcut settings)
        {
            container = settings;
        }

        /// <summary>
        /// The value is stored as given, with no unit conversion or range check in this builder.
        /// </summary>
        public TimeDurationPickerShortcutBuilder Value(double value)
        {
            container.Value = value;
            return this;
        }

        public TimeDurationPickerShortcutBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }
    }
}
