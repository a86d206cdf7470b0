/*
 * Abstract base for chart line settings. Every value is nullable, so an unset property can be told
 * apart from an explicit default, and each derived type supplies its own serializer.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public abstract class ChartLineBase
    {
        public ChartLineBase(int width, string color, ChartDashType dashType, bool visible)
        {
           Width = width;
           Color = color;
           Visible = visible;
           DashType = dashType;
        }

        public ChartLineBase(int width, string color, ChartDashType dashType, int skip, int step, bool visible)
        {
            Width = width;
            Color = color;
            Visible = visible;
            DashType = dashType;
            Skip = skip;
            Step = step;
        }

        /// <summary>
        /// Leaves every property null. The other constructors never set Opacity, and only the
        /// longer one sets Skip and Step.
        /// </summary>
        public ChartLineBase()
        {
        }

        public int? Width { get; set; }

        public double? Opacity { get; set; }

        public string Color { get; set; }

        public bool? Visible { get; set; }

        public ChartDashType? DashType { get; set; }

        public int? Skip { get; set; }

        public int? Step { get; set; }

        public abstract IChartSerializer CreateSerializer();
   }
}
