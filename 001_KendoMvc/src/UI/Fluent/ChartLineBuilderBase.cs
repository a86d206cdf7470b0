/*
 * Fluent setters for a chart line's color, width, dash type and visibility. Each one writes
 * straight to the wrapped line and returns the same builder, so calls chain and a later call for
 * the same option overwrites an earlier one.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the options every chart line has.
    /// </summary>
    public class ChartLineBuilderBase : IHideObjectMembers
    {
        private readonly ChartLineBase line;

        public ChartLineBuilderBase(ChartLineBase line)
        {
            this.line = line;
        }

        public ChartLineBuilderBase Color(string color)
        {
            line.Color = color;
            return this;
        }

        public ChartLineBuilderBase Width(int width)
        {
            line.Width = width;
            return this;
        }

        public ChartLineBuilderBase DashType(ChartDashType dashType)
        {
            line.DashType = dashType;
            return this;
        }

        public ChartLineBuilderBase Visible(bool visible)
        {
            line.Visible = visible;
            return this;
        }
    }
}
