namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="TimePickerPopupSettings"/>.
    /// </summary>
    public class TimePickerPopupSettingsBuilder
    {
        public TimePickerPopupSettingsBuilder(TimePickerPopupSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Sets the element the popup is appended to.
        /// </summary>
        public TimePickerPopupSettingsBuilder AppendTo(string value)
        {
            Container.AppendTo = value;
            return this;
        }

        /// <summary>
        /// Sets the origin point of the popup relative to its anchor.
        /// </summary>
        public TimePickerPopupSettingsBuilder Origin(string value)
        {
            Container.Origin = value;
            return this;
        }

        /// <summary>
        /// Sets the position of the popup relative to its anchor.
        /// </summary>
        public TimePickerPopupSettingsBuilder Position(string value)
        {
            Container.Position = value;
            return this;
        }

        protected TimePickerPopupSettings Container { get; private set; }
    }
}
