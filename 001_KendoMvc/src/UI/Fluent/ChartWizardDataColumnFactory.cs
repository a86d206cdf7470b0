namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds the data columns the chart wizard offers for its series and categories.
    /// </summary>
    public class ChartWizardDataColumnFactory : IHideObjectMembers
    {
        private readonly List<ChartWizardDataColumn> container;

        public ChartWizardDataColumnFactory(List<ChartWizardDataColumn> container)
        {
            this.container = container;
        }

        public ChartWizardDataColumnBuilder Add()
        {
            var column = new ChartWizardDataColumn();
            container.Add(column);
            return new ChartWizardDataColumnBuilder(column);
        }
    }
}
