namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the PDF export of the <see cref="PivotGrid{T}"/>.
    /// </summary>
    public class PivotGridPdfSettingsBuilder<T> where T : class
    {
        public PivotGridPdfSettingsBuilder(PivotGridPdfSettings<T> container)
        {
            Container = container;
        }

        protected PivotGridPdfSettings<T> Container { get; private set; }

        public PivotGridPdfSettingsBuilder<T> Margin(System.Action<PivotGridPdfMarginSettingsBuilder<T>> configurator)
        {
            Container.Margin.PivotGrid = Container.PivotGrid;
            configurator(new PivotGridPdfMarginSettingsBuilder<T>(Container.Margin));
            return this;
        }
    }
}
