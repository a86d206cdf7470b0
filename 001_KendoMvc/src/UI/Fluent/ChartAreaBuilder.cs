/*
 * Wraps a ChartArea given at construction and writes each setting straight into it, so the builder
 * holds no state of its own. Every method returns the same builder so calls chain, and a later
 * call overwrites an earlier one for the same property.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartAreaBuilder : IHideObjectMembers
    {
        private readonly ChartArea chartArea;

        public ChartAreaBuilder(ChartArea chartArea)
        {
            this.chartArea = chartArea;
        }

        public ChartAreaBuilder Background(string background)
        {
            chartArea.Background = background;

            return this;
        }

        /// <summary>
        /// Assigns into the existing Margin object rather than replacing it, so Margin must already
        /// be non-null; after Margin(int) this edits the new ChartSpacing.
        /// </summary>
        public ChartAreaBuilder Margin(int top, int right, int bottom, int left)
        {
            chartArea.Margin.Top = top;
            chartArea.Margin.Right = right;
            chartArea.Margin.Bottom = bottom;
            chartArea.Margin.Left = left;

            return this;
        }

        public ChartAreaBuilder Margin(int margin)
        {
            chartArea.Margin = new ChartSpacing(margin);

            return this;
        }

        public ChartAreaBuilder Border(int width, string color, ChartDashType dashType)
        {
            chartArea.Border = new ChartElementBorder(width, color, dashType);

            return this;
        }

        /// <summary>
        /// Hands the current Border object to the child builder, so edits land on it in place;
        /// after Border(width, color, dashType) this edits that new instance.
        /// </summary>
        public ChartAreaBuilder Border(Action<ChartBorderBuilder> configurator)
        {
            configurator.Invoke(new ChartBorderBuilder(chartArea.Border));

            return this;
        }

        public ChartAreaBuilder Height(int height)
        {
            chartArea.Height = height;

            return this;
        }

        public ChartAreaBuilder Width(int width)
        {
            chartArea.Width = width;

            return this;
        }

        #region Hide object members
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
