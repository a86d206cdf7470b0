namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// One series of a chart, inside series. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("series-item", ParentTag = "series", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("series-item", ParentTag = "navigator-series", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesTagHelperCollection);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesTagHelperCollection).Add(this);
            }
        }

        public string Type { get; set; }

        public string Name { get; set; }

        public string Field { get; set; }

        public string CategoryField { get; set; }

        public object[] Data { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public string Axis { get; set; }

        public bool? Stack { get; set; }

        public ChartSeriesStyle? Style { get; set; }

        public double? Width { get; set; }

        public ChartDashType? DashType { get; set; }

        public ChartSeriesAggregate? Aggregate { get; set; }

        public bool? Visible { get; set; }

        public Dictionary<string, object> Serialize()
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

            return result;
        }
    }
}
