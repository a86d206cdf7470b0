/*
 * Sets the colour and width of the border around an x-axis note icon by writing into the given
 * border settings. Each method returns this builder so calls chain, and Width(1).Width(2) leaves
 * Width at 2 because each call overwrites the last.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of the notes icon of a chart x axis.
    /// </summary>
    public class ChartXAxisNotesIconBorderSettingsBuilder<T> where T : class
    {
        public ChartXAxisNotesIconBorderSettingsBuilder(ChartXAxisNotesIconBorderSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisNotesIconBorderSettings<T> Container { get; private set; }

        public ChartXAxisNotesIconBorderSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartXAxisNotesIconBorderSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }
    }
}
