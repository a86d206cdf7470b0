/*
 * Sets the margins around an x-axis title, one side per method, writing into the container and
 * returning this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the margin of the title of a chart x axis.
    /// </summary>
    public class ChartXAxisTitleMarginSettingsBuilder<T> where T : class
    {
        public ChartXAxisTitleMarginSettingsBuilder(ChartXAxisTitleMarginSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisTitleMarginSettings<T> Container { get; private set; }

        /// <summary>
        /// Unset sides keep the container's existing values. For instance, Bottom(10) alone changes
        /// only Bottom, so setting equal margins on all sides takes four calls.
        /// </summary>
        public ChartXAxisTitleMarginSettingsBuilder<T> Bottom(double value)
        {
            Container.Bottom = value;
            return this;
        }

        public ChartXAxisTitleMarginSettingsBuilder<T> Left(double value)
        {
            Container.Left = value;
            return this;
        }

        public ChartXAxisTitleMarginSettingsBuilder<T> Right(double value)
        {
            Container.Right = value;
            return this;
        }

        public ChartXAxisTitleMarginSettingsBuilder<T> Top(double value)
        {
            Container.Top = value;
            return this;
        }
    }
}
