/*
 * Two data classes hold a year, quarter, total and percentage, and derive a read-only label and
 * value from them; the second adds one string field.
 */
using System;
using System.Web;

namespace KendoUIMVC5.Models
{
    public class FlowInOutChartItem
    {
        public System.Nullable<int> myYear { get; set; }
        public System.Nullable<int> myQtr { get; set; }
        public decimal Total { get; set; }
        public decimal PercentOfTotal { get; set; }

        /// <summary>
        /// Builds "Q" + quarter + space + year, e.g. quarter 3, year 2015 gives "Q3 2015"; a null
        /// part prints as empty.
        /// </summary>
        public string category { get { return "Q" + myQtr.ToString() + " " + myYear.ToString(); } }
        /// <summary>
        /// Read-only mirror of PercentOfTotal.
        /// </summary>
        public decimal value { get { return PercentOfTotal; } }
        public string color { get; set; }

        public FlowInOutChartItem()
        {
        }
    }

    public class FlowsInOutChartData
    {
        public System.Nullable<int> myYear { get; set; }
        public System.Nullable<int> myQtr { get; set; }
        public decimal Total { get; set; }
        public decimal PercentOfTotal { get; set; }

        /// <summary>
        /// Same label rule as the other class.
        /// </summary>
        public string category { get { return "Q" + myQtr.ToString() + " " + myYear.ToString(); } }
        public decimal value { get { return PercentOfTotal; } }
        public string color { get; set; }
        public string InOutField { get; set; }

        public FlowsInOutChartData()
        {
        }
    }
}
