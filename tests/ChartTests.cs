using System;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The HTML helpers of the chart family: each renders its element and the initialization
    /// script with the options its builders set, and nothing else.
    /// </summary>
    public class ChartTests
    {
        public class Sale
        {
            public string Month { get; set; }

            public double Amount { get; set; }

            public double Target { get; set; }
        }

        private static readonly Sale[] Sales =
        {
            new Sale { Month = "Jan", Amount = 10, Target = 12 },
            new Sale { Month = "Feb", Amount = 20, Target = 15 }
        };

        private static ViewContext NewViewContext()
        {
            return new ViewContext
            {
                HttpContext = new DefaultHttpContext(),
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        private static string Script(string id, string widget, string options)
        {
            return "<script>kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        [Fact]
        public void Chart_with_two_series_axes_legend_and_tooltip_renders_its_element_and_script()
        {
            var html = new ChartBuilder<Sale>(new Chart<Sale>(NewViewContext(), new JavaScriptInitializer(), new UrlGenerator()))
                .Name("sales")
                .Data(Sales)
                .Series(series =>
                {
                    series.Column(s => s.Amount).Name("Amount").Color("#f00");
                    series.Line(s => s.Target).Name("Target").Style(ChartSeriesStyle.Smooth);
                })
                .CategoryAxis(axis => axis.Field("Month").Title("Month"))
                .ValueAxis(axis => axis.Min(0).LabelsFormat("{0:N0}"))
                .Legend(legend => legend.Position(ChartLegendPosition.Bottom))
                .Tooltip(tooltip => tooltip.Visible(true).Format("{0}"))
                .ToHtmlString();

            Assert.Equal(
                "<div id=\"sales\"></div>" + Script("sales", "Chart",
                "{\"dataSource\":{\"data\":[{\"Month\":\"Jan\",\"Amount\":10.0,\"Target\":12.0},{\"Month\":\"Feb\",\"Amount\":20.0,\"Target\":15.0}]}," +
                "\"series\":[{\"type\":\"column\",\"name\":\"Amount\",\"field\":\"Amount\",\"color\":\"#f00\"},{\"type\":\"line\",\"name\":\"Target\",\"field\":\"Target\",\"style\":\"smooth\"}]," +
                "\"categoryAxis\":[{\"field\":\"Month\",\"title\":{\"text\":\"Month\"}}]," +
                "\"valueAxis\":[{\"min\":0,\"labels\":{\"format\":\"{0:N0}\"}}]," +
                "\"legend\":{\"position\":\"bottom\"}," +
                "\"tooltip\":{\"format\":\"{0}\",\"visible\":true}}"),
                html);
        }
    }
}
