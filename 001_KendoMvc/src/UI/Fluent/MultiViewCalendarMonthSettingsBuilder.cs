namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="MultiViewCalendarMonthSettings"/>
    /// </summary>
    public class MultiViewCalendarMonthSettingsBuilder
    {
        /// <summary>
        /// Configures the given settings object in place. The container must not be null.
        /// </summary>
        public MultiViewCalendarMonthSettingsBuilder(MultiViewCalendarMonthSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Gets or sets the container which is configured by the fluent API.
        /// </summary>
        protected MultiViewCalendarMonthSettings Container { get; private set; }

        /// <summary>
        /// Sets the content (inner HTML) of the calendar cell.
        /// </summary>
        /// <param name="value">The HTML content</param>
        public MultiViewCalendarMonthSettingsBuilder Content(string value)
        {
            // Overwrites any earlier content and returns this builder for chaining.
            Container.Content = value;

            return this;
        }

        /// <summary>
        /// Sets the week number of a calendar cell.
        /// </summary>
        /// <param name="value">The HTML content</param>
        public MultiViewCalendarMonthSettingsBuilder WeekNumber(string value)
        {
            Container.WeekNumber = value;

            return this;
        }

        /// <summary>
        /// Sets the cell content of an empty cell.
        /// </summary>
        /// <param name="value">The text or HTML</param>
        public MultiViewCalendarMonthSettingsBuilder Empty(string value)
        {
            // A repeated call replaces the earlier value and does not append to it.
            Container.Empty = value;

            return this;
        }
    }
}
