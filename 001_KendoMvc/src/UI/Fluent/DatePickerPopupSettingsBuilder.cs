namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="DatePickerPopupSettings"/>.
    /// </summary>
    public class DatePickerPopupSettingsBuilder
    {
        public DatePickerPopupSettingsBuilder(DatePickerPopupSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Sets the element the popup is appended to.
        /// </summary>
        public DatePickerPopupSettingsBuilder AppendTo(string value)
        {
            Container.AppendTo = value;
            return this;
        }

        /// <summary>
        /// Sets the origin point of the popup relative to its anchor.
        /// </summary>
        public DatePickerPopupSettingsBuilder Origin(string value)
        {
            Container.Origin = value;
            return this;
        }

        /// <summary>
        /// Sets the position of the popup relative to its anchor.
        /// </summary>
        public DatePickerPopupSettingsBuilder Position(string value)
        {
            Container.Position = value;
            return this;
        }

        protected DatePickerPopupSettings Container { get; private set; }
    }
}
