/*
 * Sets the line drawn for x-axis notes (dash type, width, colour and length) by assigning each
 * argument to the container and returning this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the line of the notes of a chart x axis.
    /// </summary>
    public class ChartXAxisNotesLineSettingsBuilder<T> where T : class
    {
        public ChartXAxisNotesLineSettingsBuilder(ChartXAxisNotesLineSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisNotesLineSettings<T> Container { get; private set; }

        public ChartXAxisNotesLineSettingsBuilder<T> DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        public ChartXAxisNotesLineSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }

        public ChartXAxisNotesLineSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        /// <summary>
        /// Length and Width are plain doubles stored without validation, so zero or negative values
        /// reach the settings as given.
        /// </summary>
        public ChartXAxisNotesLineSettingsBuilder<T> Length(double value)
        {
            Container.Length = value;
            return this;
        }
    }
}
