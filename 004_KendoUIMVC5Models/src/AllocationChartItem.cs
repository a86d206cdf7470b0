/*
 * Holds one chart data point as settable properties: identifier, category, decimal value, group
 * name and color.
 */
namespace KendoUIMVC5.Models
{
    public class AllocationChartItem
    {
        public int ID { get; set; }
        public string category { get; set; }
        public decimal value { get; set; }
        public string GroupName { get; set; }
        public string color { get; set; }
    }
}
