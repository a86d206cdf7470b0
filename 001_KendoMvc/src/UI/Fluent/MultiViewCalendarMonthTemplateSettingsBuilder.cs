namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="MultiViewCalendarMonthTemplateSettings"/>
    /// </summary>
    public class MultiViewCalendarMonthTemplateSettingsBuilder
    {
        /// <summary>
        /// Every method writes straight into this shared container. Nothing is copied or validated
        /// here.
        /// </summary>
        public MultiViewCalendarMonthTemplateSettingsBuilder(MultiViewCalendarMonthTemplateSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Gets or sets the container which is configured by the fluent API.
        /// </summary>
        protected MultiViewCalendarMonthTemplateSettings Container { get; private set; }

        /// <summary>
        /// Sets the function that will be called by the widget to get the month cell content.
        /// The function is passed a single argument—an object with the following structure: at
        /// Date, number. The Date that the cell represents. location, number. The current location of
        /// the cell element, one of the following values:
        /// [0] - First month in the row.
        /// [1] - Mid month in the row.
        /// [2] - Last month in the row.
        /// [-1] - First column in a vertical view mode.
        /// [-2] - Mid column in a vertical view mode.
        /// [-3] - Last column in a vertical view mode.
        /// [-4] - First column in a month view mode.
        /// [-5] - Last column in a month view mode.
        /// zoomDirection, number.
        /// The direction of the UI Calendar zoom, one of the following values:
        /// [-1] - Zoom out overflow cell.
        /// [1] - Zoom in.
        /// [0] - Standard state.
        /// </summary>
        /// <param name="templateHandler">The name of the handler.</param>
        public MultiViewCalendarMonthTemplateSettingsBuilder MonthTemplateHandler(string templateHandler)
        {
            // The method name says "MonthTemplate", but it stores into ContentHandler. It sets the
            // same slot that a handler-based cell template uses.
            Container.ContentHandler = templateHandler;

            return this;
        }

        /// <summary>
        /// Sets the function that will be called by the widget to get the week number cell content.
        /// The function is passed a single argument
        /// -- an object with the following structure:
        /// at Date, number. The Date that the cell represents.
        /// location, number. The current location of the cell element, one of the following values:
        /// [0] - First month in the row.
        /// [1] - Mid month in the row.
        /// [2] - Last month in the row.
        /// [-1] - First column in a vertical view mode.
        /// [-2] - Mid column in a vertical view mode.
        /// [-3] - Last column in a vertical view mode.
        /// [-4] - First column in a month view mode.
        /// [-5] - Last column in a month view mode.
        /// zoomDirection, number.
        /// The direction of the UI Calendar zoom, one of the following values:
        /// [-1] - Zoom out overflow cell.
        /// [1] - Zoom in.
        /// [0] - Standard state.
        /// </summary>
        /// <param name="templateHandler">The name of the handler.</param>
        public MultiViewCalendarMonthTemplateSettingsBuilder WeekNumberHandler(string templateHandler)
        {
            // Stores only the handler name. Whether it is used alongside WeekNumber or
            // WeekNumberId is decided when the settings are serialized.
            Container.WeekNumberHandler = templateHandler;

            return this;
        }

        /// <summary>
        /// Sets the function that will be called by the widget to get an empty month cell content.
        /// The function is passed a single argument
        /// -- an object with the following structure:
        /// at Date, number. The Date that the cell represents.
        /// location, number. The current location of the cell element, one of the following values:
        /// [0] - First month in the row.
        /// [1] - Mid month in the row.
        /// [2] - Last month in the row.
        /// [-1] - First column in a vertical view mode.
        /// [-2] - Mid column in a vertical view mode.
        /// [-3] - Last column in a vertical view mode.
        /// [-4] - First column in a month view mode.
        /// [-5] - Last column in a month view mode.
        /// zoomDirection, number.
        /// The direction of the UI Calendar zoom, one of the following values:
        /// [-1] - Zoom out overflow cell.
        /// [1] - Zoom in.
        /// [0] - Standard state.
        /// </summary>
        /// <param name="templateHandler">The name of the handler.</param>
        public MultiViewCalendarMonthTemplateSettingsBuilder EmptyHandler(string templateHandler)
        {
            // Stores the handler name without checking it. An empty or null value is simply
            // stored.
            Container.EmptyHandler = templateHandler;

            return this;
        }
      
        /// <summary>
        /// Sets the content of an empty calendar cell.
        /// The content is Kendo UI Template compatible.
        /// </summary>
        /// <param name="value">The template content</param>
        /// <example>
        /// &lt;script type="text/javascript"&gt;
        /// function onChange() {
        ///     kendoConsole.log(kendo.toString(this.value(), "d"));
        /// }
        /// &lt;/script&gt;
        /// &lt;%= Html.Kendo().MultiViewCalendar()
        ///     .Name("calendar")
        ///     .Month(month => month.Empty("Empty"))
        ///     .Events(events => events.Change("onChange")) %&gt;
        /// </example>
        public MultiViewCalendarMonthTemplateSettingsBuilder Empty(string value)
        {
            Container.Empty = value;

            return this;
        }

        /// <summary>
        /// Sets the ID of the element which is used as an empty cell content.
        /// </summary>
        /// <param name="value"></param>
        public MultiViewCalendarMonthTemplateSettingsBuilder EmptyId(string value) {
            // Setting the id leaves Empty and EmptyHandler unchanged, so several sources can be
            // set at once.
            Container.EmptyId = value;
            return this;
        }

        /// <summary>
        /// Sets the calendar cell content.
        /// The content is Kendo UI Template compatible.
        /// </summary>
        /// <param name="value">The template content</param>
        /// <example>
        /// &lt;script type="text/javascript"&gt;
        /// function onChange() {
        ///     kendoConsole.log(kendo.toString(this.value(), "d"));
        /// }
        /// &lt;/script&gt;
        /// &lt;%= Html.Kendo().MultiViewCalendar()
        ///     .Name("calendar")
        ///     .Month(month => month.Content("Content"))
        ///     .Events(events => events.Change("onChange")) %&gt;
        /// </example>
        public MultiViewCalendarMonthTemplateSettingsBuilder Content(string value)
        {
            Container.Content = value;

            return this;
        }

        /// <summary>
        /// Sets the ID of the element which is used as a calendar cell content.
        /// </summary>
        /// <param name="value"></param>
        public MultiViewCalendarMonthTemplateSettingsBuilder ContentId(string value) {
            // Setting the id leaves Content and ContentHandler unchanged. The serializer picks
            // which one applies.
            Container.ContentId = value;
            return this;
        }

        /// <summary>
        /// Sets the week number of a calendar cell.
        /// The content is Kendo UI Template compatible.
        /// </summary>
        /// <param name="value">The template content</param>
        /// <example>
        /// &lt;script type="text/javascript"&gt;
        /// function onChange() {
        ///     kendoConsole.log(kendo.toString(this.value(), "d"));
        /// }
        /// &lt;/script&gt;
        /// &lt;%= Html.Kendo().MultiViewCalendar()
        ///     .Name("calendar")
        ///     .Month(month => month.WeekNumber("#= week #"))
        ///     .Events(events => events.Change("onChange")) %&gt;
        /// </example>
        public MultiViewCalendarMonthTemplateSettingsBuilder WeekNumber(string value)
        {
            Container.WeekNumber = value;

            return this;
        }

        /// <summary>
        /// Sets the ID of the element which is used as a week number content.
        /// </summary>
        /// <param name="value"></param>
        public MultiViewCalendarMonthTemplateSettingsBuilder WeekNumberId(string value) {
            // Setting the id leaves WeekNumber and WeekNumberHandler as they are.
            Container.WeekNumberId = value;
            return this;
        }
    }
}
