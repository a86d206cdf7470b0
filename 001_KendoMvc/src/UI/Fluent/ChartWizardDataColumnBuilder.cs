/*
 * Sets the field and title of one wizard data column held since construction. Each setter
 * overwrites its value unchecked and returns this so calls chain; a later call for the same value
 * wins.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures one data column of the chart wizard.
    /// </summary>
    public class ChartWizardDataColumnBuilder : IHideObjectMembers
    {
        private readonly ChartWizardDataColumn container;

        public ChartWizardDataColumnBuilder(ChartWizardDataColumn column)
        {
            container = column;
        }

        public ChartWizardDataColumnBuilder Field(string value)
        {
            container.Field = value;
            return this;
        }

        public ChartWizardDataColumnBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }
    }
}
