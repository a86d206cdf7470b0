/*
 * Fluent setup of a chart tooltip. The scalar methods store their value straight onto the tooltip
 * given at construction and return this, so a later call for the same field overwrites an earlier
 * one. Border is the only nested part: it runs a delegate over a ChartBorderBuilder wrapping the
 * tooltip's own Border object.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a chart tooltip.
    /// </summary>
    public class ChartTooltipBuilder : IHideObjectMembers
    {
        private readonly ChartTooltip tooltip;

        public ChartTooltipBuilder(ChartTooltip tooltip)
        {
            this.tooltip = tooltip;
        }

        public ChartTooltipBuilder Background(string value)
        {
            tooltip.Background = value;
            return this;
        }

        public ChartTooltipBuilder Border(Action<ChartBorderBuilder> configurator)
        {
            // The delegate runs at once; a null delegate throws NullReferenceException and leaves
            // the border as it was.
            configurator(new ChartBorderBuilder(tooltip.Border));
            return this;
        }

        public ChartTooltipBuilder Color(string value)
        {
            tooltip.Color = value;
            return this;
        }

        public ChartTooltipBuilder Font(string value)
        {
            tooltip.Font = value;
            return this;
        }

        public ChartTooltipBuilder Format(string value)
        {
            tooltip.Format = value;
            return this;
        }

        /// <summary>
        /// Stored as given: nothing here limits the value to a range, so a call such as Opacity(2)
        /// keeps 2.
        /// </summary>
        public ChartTooltipBuilder Opacity(double value)
        {
            tooltip.Opacity = value;
            return this;
        }

        public ChartTooltipBuilder Template(string value)
        {
            tooltip.Template = value;
            return this;
        }

        public ChartTooltipBuilder Visible(bool value)
        {
            tooltip.Visible = value;
            return this;
        }

        /// <summary>
        /// Shared and SharedTemplate are separate fields, so setting one leaves the other untouched
        /// and each must be set on its own.
        /// </summary>
        public ChartTooltipBuilder Shared(bool value)
        {
            tooltip.Shared = value;
            return this;
        }

        public ChartTooltipBuilder SharedTemplate(string value)
        {
            tooltip.SharedTemplate = value;
            return this;
        }
    }
}
