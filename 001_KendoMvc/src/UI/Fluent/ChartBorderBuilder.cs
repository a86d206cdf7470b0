/*
 * Writes border options straight onto the element border it was given and returns itself so calls
 * chain. A later call to the same setter overwrites the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the border of a chart element.
    /// </summary>
    public class ChartBorderBuilder : IHideObjectMembers
    {
        private readonly ChartElementBorder border;

        public ChartBorderBuilder(ChartElementBorder border)
        {
            this.border = border;
        }

        /// <summary>
        /// Width takes an int here, unlike the double widths taken by the axis-defaults builders.
        /// </summary>
        public ChartBorderBuilder Width(int value)
        {
            border.Width = value;
            return this;
        }

        public ChartBorderBuilder Color(string value)
        {
            border.Color = value;
            return this;
        }

        public ChartBorderBuilder DashType(ChartDashType value)
        {
            border.DashType = value;
            return this;
        }

        public ChartBorderBuilder Opacity(double value)
        {
            border.Opacity = value;
            return this;
        }
    }
}
