/*
 * Five values, numbered 0 through 4 in the order they are declared.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartWizardSeriesType
    {
        Bar,
        Column,
        Line,
        Pie,
        Scatter
    }
}
