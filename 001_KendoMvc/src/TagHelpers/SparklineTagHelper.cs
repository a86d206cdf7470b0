using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The kendo-sparkline tag: a small chart drawn inline in a span. It takes the chart's child
    /// tags; only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("kendo-sparkline")]
    [RestrictChildren("datasource", "category-axis", "value-axis", "series", "chart-area", "tooltip")]
    public class SparklineTagHelper : ChartTagHelper
    {
        public SparklineTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        /// <summary>
        /// The series type of the sparkline, e.g. "line", "bar", "column", "area" or "pie".
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The plain values the sparkline draws.
        /// </summary>
        public object[] Data { get; set; }

        public double? PointWidth { get; set; }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            if (Data != null)
            {
                settings["data"] = Data;
            }

            if (PointWidth.HasValue)
            {
                settings["pointWidth"] = PointWidth;
            }

            return settings;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            TagBuilder tagBuilder = Generator.GenerateTag("span", ViewContext, Id, Name, new Dictionary<string, object> { { "class", "k-sparkline" } });

            output.TagName = "span";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Sparkline", Serialize());
        }
    }
}
