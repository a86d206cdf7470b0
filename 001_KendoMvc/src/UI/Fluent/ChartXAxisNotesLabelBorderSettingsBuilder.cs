/*
 * Writes the colour, dash type and width of the border around an x-axis note label into the
 * settings passed in, returning this builder after each call so the calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of the notes label of a chart x axis.
    /// </summary>
    public class ChartXAxisNotesLabelBorderSettingsBuilder<T> where T : class
    {
        public ChartXAxisNotesLabelBorderSettingsBuilder(ChartXAxisNotesLabelBorderSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisNotesLabelBorderSettings<T> Container { get; private set; }

        public ChartXAxisNotesLabelBorderSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        /// <summary>
        /// Stores the ChartDashType value as given; repeated calls keep only the last one.
        /// </summary>
        public ChartXAxisNotesLabelBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        public ChartXAxisNotesLabelBorderSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }
    }
}
