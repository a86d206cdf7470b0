namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the measures of a pivot data source and their axis.
    /// </summary>
    public class PivotDataSourceMeasureBuilder : IHideObjectMembers
    {
        private readonly PivotDataSourceMeasure measure;

        public PivotDataSourceMeasureBuilder(PivotDataSourceMeasure measure)
        {
            this.measure = measure;
        }

        public PivotDataSourceMeasureBuilder Values(params string[] values)
        {
            foreach (var value in values)
            {
                measure.Values.Add(value);
            }
            return this;
        }

        /// <summary>
        /// "columns" or "rows".
        /// </summary>
        public PivotDataSourceMeasureBuilder Axis(string axis)
        {
            measure.Axis = axis;
            return this;
        }
    }
}
