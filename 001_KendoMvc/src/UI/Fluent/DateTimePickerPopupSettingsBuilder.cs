namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="DateTimePickerPopupSettings"/>.
    /// </summary>
    public class DateTimePickerPopupSettingsBuilder
    {
        public DateTimePickerPopupSettingsBuilder(DateTimePickerPopupSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Sets the element the popup is appended to.
        /// </summary>
        public DateTimePickerPopupSettingsBuilder AppendTo(string value)
        {
            Container.AppendTo = value;
            return this;
        }

        /// <summary>
        /// Sets the origin point of the popup relative to its anchor.
        /// </summary>
        public DateTimePickerPopupSettingsBuilder Origin(string value)
        {
            Container.Origin = value;
            return this;
        }

        /// <summary>
        /// Sets the position of the popup relative to its anchor.
        /// </summary>
        public DateTimePickerPopupSettingsBuilder Position(string value)
        {
            Container.Position = value;
            return this;
        }

        protected DateTimePickerPopupSettings Container { get; private set; }
    }
}
