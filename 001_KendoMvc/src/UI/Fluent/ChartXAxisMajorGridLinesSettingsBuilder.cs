/*
 * Fluent setup of an x axis's major grid lines. Each method stores its value unchecked on the
 * container given at construction and returns this for chaining. The owning axis builder sets the
 * container's Chart before handing it over, and a repeated call for the same field simply
 * overwrites it.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the major grid lines of a chart x axis.
    /// </summary>
    public class ChartXAxisMajorGridLinesSettingsBuilder<T> where T : class
    {
        public ChartXAxisMajorGridLinesSettingsBuilder(ChartXAxisMajorGridLinesSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisMajorGridLinesSettings<T> Container { get; private set; }

        public ChartXAxisMajorGridLinesSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartXAxisMajorGridLinesSettingsBuilder<T> DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        public ChartXAxisMajorGridLinesSettingsBuilder<T> Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        public ChartXAxisMajorGridLinesSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }

        /// <summary>
        /// Step and Skip are kept as separate doubles and nothing here relates them.
        /// Step(2).Skip(1) stores 2 and 1 exactly as given, fractions and negatives included.
        /// </summary>
        public ChartXAxisMajorGridLinesSettingsBuilder<T> Step(double value)
        {
            Container.Step = value;
            return this;
        }

        public ChartXAxisMajorGridLinesSettingsBuilder<T> Skip(double value)
        {
            Container.Skip = value;
            return this;
        }
    }
}
