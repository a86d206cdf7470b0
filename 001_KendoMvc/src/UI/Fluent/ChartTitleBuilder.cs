/*
 * Sets fields of one ChartTitle given at construction. Each setter writes its value unchecked onto
 * that title and returns this, so calls chain and the last call for a field wins. Border instead
 * hands a nested delegate a ChartBorderBuilder over the title's own Border object. Axis builders
 * reuse this type for their titles.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the title of a chart or of a pane.
    /// </summary>
    public class ChartTitleBuilder : IHideObjectMembers
    {
        private readonly ChartTitle title;

        public ChartTitleBuilder(ChartTitle title)
        {
            this.title = title;
        }

        public ChartTitleBuilder Text(string value)
        {
            title.Text = value;
            return this;
        }

        public ChartTitleBuilder Font(string value)
        {
            title.Font = value;
            return this;
        }

        public ChartTitleBuilder Color(string value)
        {
            title.Color = value;
            return this;
        }

        public ChartTitleBuilder Background(string value)
        {
            title.Background = value;
            return this;
        }

        public ChartTitleBuilder Position(ChartTitlePosition value)
        {
            title.Position = value;
            return this;
        }

        public ChartTitleBuilder Align(ChartTextAlignment value)
        {
            title.Align = value;
            return this;
        }

        public ChartTitleBuilder Visible(bool value)
        {
            title.Visible = value;
            return this;
        }

        public ChartTitleBuilder Border(Action<ChartBorderBuilder> configurator)
        {
            // The delegate runs before this returns, so the border is already set when chaining
            // goes on; a null delegate throws NullReferenceException.
            configurator(new ChartBorderBuilder(title.Border));
            return this;
        }
    }
}
