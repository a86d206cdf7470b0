namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="DateRangePickerMonthTemplateSettings"/>
    /// </summary>
    public class DateRangePickerMonthTemplateSettingsBuilder
    {
        /// <summary>
        /// The builder edits the given settings object in place. Every call changes that same
        /// container, so it must not be null.
        /// </summary>
        public DateRangePickerMonthTemplateSettingsBuilder(DateRangePickerMonthTemplateSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Gets or sets the container which is configured by the fluent API.
        /// </summary>
        protected DateRangePickerMonthTemplateSettings Container { get; private set; }

        /// <summary>
        /// Sets the content of an empty cell. The content is Kendo UI Template compatible.
        /// </summary>
        /// <param name="value">The content</param>
        public DateRangePickerMonthTemplateSettingsBuilder Empty(string value)
        {
            // Each setter overwrites the previous value and returns this builder, so calls can be
            // chained. Calling a setter twice keeps only the last value.
            Container.Empty = value;

            return this;
        }

        /// <summary>
        /// Sets the ID of the HTML element which is used as an empty cell content
        /// </summary>
        /// <param name="value">The ID of the element</param>
        public DateRangePickerMonthTemplateSettingsBuilder EmptyId(string value)
        {
            // The id and the inline Empty are stored as separate properties. Setting one does not
            // clear the other, so which of them reaches the client is decided when the settings
            // are serialized.
            Container.EmptyId = value;

            return this;
        }
        
        /// <summary>
        /// Sets the content (inner HTML) of the calendar cell. The content is Kendo UI Template compatible.
        /// </summary>
        /// <param name="value">The content</param>
        public DateRangePickerMonthTemplateSettingsBuilder Content(string value)
        {
            Container.Content = value;

            return this;
        }

        /// <summary>
        /// Sets the ID of the HTML element which is used as a cell content
        /// </summary>
        /// <param name="value">The ID of the element</param>
        public DateRangePickerMonthTemplateSettingsBuilder ContentId(string value)
        {
            // As with the empty cell, setting ContentId leaves Content unchanged. Both can end up
            // stored at once.
            Container.ContentId = value;

            return this;
        }
      
        /// <summary>
        /// Sets the week number of a calendar cell. The content is Kendo UI Template compatible. If week numbers are disaled this setting is ignored.
        /// </summary>
        /// <param name="value">The value.</param>
        public DateRangePickerMonthTemplateSettingsBuilder WeekNumber(string value)
        {
            Container.WeekNumber = value;

            return this;
        }

        /// <summary>
        /// Sets the ID of the HTML element which is used as a week number content.
        /// </summary>
        /// <param name="value">The ID of the element</param>
        public DateRangePickerMonthTemplateSettingsBuilder WeekNumberId(string value)
        {
            // Setting WeekNumberId leaves WeekNumber unchanged. The serializer decides which of
            // the two is used.
            Container.WeekNumberId = value;

            return this;
        }
    }
}
