namespace Kendo.Mvc.UI
{
    using System.Collections;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One series of a chart: its type and the model fields it reads its values and categories
    /// from, or its own data.
    /// </summary>
    public class ChartSeries<T> where T : class
    {
        public string Type { get; set; }

        public string Name { get; set; }

        public string Field { get; set; }

        public string CategoryField { get; set; }

        public IEnumerable Data { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public string Axis { get; set; }

        public bool? Stack { get; set; }

        public ChartSeriesStyle? Style { get; set; }

        public double? Width { get; set; }

        public ChartDashType? DashType { get; set; }

        public ChartSeriesAggregate? Aggregate { get; set; }

        public bool? Visible { get; set; }

        /// <summary>
        /// The label connectors of a pie or donut series.
        /// </summary>
        public ChartPieConnectors Connectors { get; } = new ChartPieConnectors();

        public ChartSeriesHighlight Highlight { get; } = new ChartSeriesHighlight();

        public CategoricalErrorBars ErrorBars { get; } = new CategoricalErrorBars();

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Type.HasValue())
            {
                result["type"] = Type;
            }

            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Field.HasValue())
            {
                result["field"] = Field;
            }

            if (CategoryField.HasValue())
            {
                result["categoryField"] = CategoryField;
            }

            if (Data != null)
            {
                result["data"] = Data;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            if (Axis.HasValue())
            {
                result["axis"] = Axis;
            }

            if (Stack.HasValue)
            {
                result["stack"] = Stack;
            }

            if (Style.HasValue)
            {
                result["style"] = Style.Serialize();
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }

            if (Aggregate.HasValue)
            {
                result["aggregate"] = Aggregate.Serialize();
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            var highlight = Highlight.Serialize();
            if (highlight.Count > 0)
            {
                result["highlight"] = highlight;
            }

            var errorBars = ErrorBars.CreateSerializer().Serialize();
            if (errorBars.Count > 0)
            {
                result["errorBars"] = errorBars;
            }

            var connectors = Connectors.Serialize();
            if (connectors.Count > 0)
            {
                result["connectors"] = connectors;
            }

            return result;
        }
    }
}
