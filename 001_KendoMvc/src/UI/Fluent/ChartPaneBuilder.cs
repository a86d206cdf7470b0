using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Wraps one ChartPane and edits it in place; every method returns the same builder so calls
    /// can be chained.
    /// </summary>
    public class ChartPaneBuilder : IHideObjectMembers
    {
        public ChartPaneBuilder(ChartPane pane)
        {
            Pane = pane;
        }

        public ChartPane Pane { get; private set; }

        /// <summary>
        /// Sets the Title Text
        /// </summary>
        public ChartPaneBuilder Title(string title)
        {
            // Only the text changes; title settings made through the configurator overload are
            // kept.
            Pane.Title.Text = title;

            return this;
        }

        /// <summary>
        /// Sets the Title text configuration
        /// </summary>
        /// <param name="configurator">Configures the Title text.</param>
        public ChartPaneBuilder Title(System.Action<ChartTitleBuilder> configurator)
        {
            // The configurator runs at once against the pane's existing title object, so its
            // changes land directly on the pane.
            configurator(new ChartTitleBuilder(Pane.Title));

            return this;
        }

        /// <summary>
        /// Sets the Height built-in Kendo UI ChartPane options
        /// </summary>
        public ChartPaneBuilder Height(int height)
        {
            Pane.Height = height;

            return this;
        }

        /// <summary>
        /// Sets the Background built-in Kendo UI ChartPane options
        /// </summary>
        public ChartPaneBuilder Background(string background)
        {
            Pane.Background = background;

            return this;
        }

        /// <summary>
        /// Sets the Margin built-in Kendo UI ChartPane options
        /// </summary>
        public ChartPaneBuilder Margin(int top, int right, int bottom, int left)
        {
            // Writes each side on the existing margin object, so that object must not be null
            // here.
            Pane.Margin.Top = top;
            Pane.Margin.Right = right;
            Pane.Margin.Bottom = bottom;
            Pane.Margin.Left = left;

            return this;
        }

        /// <summary>
        /// Sets the ChartMargin built-in Kendo UI ChartPane options
        /// </summary>
        public ChartPaneBuilder Margin(int margin)
        {
            // Replaces the whole margin object, so side values set before this call are dropped.
            Pane.Margin = new ChartSpacing(margin);

            return this;
        }

        /// <summary>
        /// Sets the Padding built-in Kendo UI ChartPane options
        /// </summary>
        public ChartPaneBuilder Padding(int top, int right, int bottom, int left)
        {
            Pane.Padding.Top = top;
            Pane.Padding.Right = right;
            Pane.Padding.Bottom = bottom;
            Pane.Padding.Left = left;

            return this;
        }

        /// <summary>
        /// Sets the ChartPadding built-in Kendo UI ChartPane options
        /// </summary>
        public ChartPaneBuilder Padding(int padding)
        {
            // Like the single-value margin, this replaces the padding object and drops earlier
            // per-side values.
            Pane.Padding = new ChartSpacing(padding);

            return this;
        }

        /// <summary>
        /// Sets the Border built-in Kendo UI ChartPane options
        /// </summary>
        public ChartPaneBuilder Border(int width, string color, ChartDashType dashType)
        {
            // Replaces the border object; settings made earlier through the configurator overload
            // are lost.
            Pane.Border = new ChartElementBorder(width, color, dashType);

            return this;
        }

        /// <summary>
        /// Sets the ChartBorder configuration
        /// </summary>
        /// <param name="configurator">Configures the ChartBorder.</param>
        public ChartPaneBuilder Border(System.Action<ChartBorderBuilder> configurator)
        {
            // Edits the current border in place, so it can follow the three-argument overload to
            // refine it.
            configurator(new ChartBorderBuilder(Pane.Border));

            return this;
        }

        /// <summary>
        /// Sets the Clip built-in Kendo UI ChartPane options
        /// </summary>
        public ChartPaneBuilder Clip(bool clip)
        {
            Pane.Clip = clip;

            return this;
        }
    }
}
