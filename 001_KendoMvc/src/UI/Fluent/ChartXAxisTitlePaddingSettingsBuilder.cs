/*
 * Sets the padding inside an x-axis title, each method storing one side in the container and
 * returning this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the padding of the title of a chart x axis.
    /// </summary>
    public class ChartXAxisTitlePaddingSettingsBuilder<T> where T : class
    {
        public ChartXAxisTitlePaddingSettingsBuilder(ChartXAxisTitlePaddingSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisTitlePaddingSettings<T> Container { get; private set; }

        /// <summary>
        /// The four sides do not affect each other: Top(2).Bottom(2) leaves Left and Right as the
        /// container held them. No value is range-checked.
        /// </summary>
        public ChartXAxisTitlePaddingSettingsBuilder<T> Bottom(double value)
        {
            Container.Bottom = value;
            return this;
        }

        public ChartXAxisTitlePaddingSettingsBuilder<T> Left(double value)
        {
            Container.Left = value;
            return this;
        }

        public ChartXAxisTitlePaddingSettingsBuilder<T> Right(double value)
        {
            Container.Right = value;
            return this;
        }

        public ChartXAxisTitlePaddingSettingsBuilder<T> Top(double value)
        {
            Container.Top = value;
            return this;
        }
    }
}
