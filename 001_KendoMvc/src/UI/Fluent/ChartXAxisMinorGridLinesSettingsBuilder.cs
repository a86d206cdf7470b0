/*
 * Fluent setup of an x axis's minor grid lines, the same shape as the major grid lines builder.
 * Each method stores its value unchecked on the container given at construction and returns this
 * for chaining. The owning axis builder assigns the container's Chart before this builder is made.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the minor grid lines of a chart x axis.
    /// </summary>
    public class ChartXAxisMinorGridLinesSettingsBuilder<T> where T : class
    {
        public ChartXAxisMinorGridLinesSettingsBuilder(ChartXAxisMinorGridLinesSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisMinorGridLinesSettings<T> Container { get; private set; }

        public ChartXAxisMinorGridLinesSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartXAxisMinorGridLinesSettingsBuilder<T> DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        public ChartXAxisMinorGridLinesSettingsBuilder<T> Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        /// <summary>
        /// Stored as given; zero or negative widths are not rejected here.
        /// </summary>
        public ChartXAxisMinorGridLinesSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }

        /// <summary>
        /// Step and Skip are separate doubles, stored exactly as passed, and nothing here relates
        /// them to each other or to the major grid lines' values.
        /// </summary>
        public ChartXAxisMinorGridLinesSettingsBuilder<T> Step(double value)
        {
            Container.Step = value;
            return this;
        }

        public ChartXAxisMinorGridLinesSettingsBuilder<T> Skip(double value)
        {
            Container.Skip = value;
            return this;
        }
    }
}
