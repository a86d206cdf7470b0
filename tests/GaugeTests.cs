/*
 * Tests for the arc, circular, linear and radial gauge helpers. Each test compares the full output
 * against the element followed by the script that Script builds. Kendo() gives the widget factory
 * from the program shared with TaskBoardTests. Arc and circular gauges add a data-role attribute
 * and list option keys alphabetically at every level, for example colors, scale, value and
 * labels.position before labels.visible. Linear and radial gauges have no data-role and keep their
 * own key order.
 */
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
    /// The gauge HTML helpers: each renders its element and a script with its scale and value.
    /// </summary>
    public class GaugeTests
    {
        private static WidgetFactory Kendo()
        {
            return ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo();
        }

        /// <summary>
        /// For example, id "arc" and widget "ArcGauge" give jQuery("#arc").kendoArcGauge(options)
        /// wrapped in kendo.syncReady.
        /// </summary>
        private static string Script(string id, string widget, string options)
        {
            return "<script>kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        [Fact]
        public void Arc_gauge_renders_its_value_colors_and_scale()
        {
            var html = Kendo().ArcGauge()
                .Name("arc")
                .Value(65)
                .Colors(colors => colors.Add().From(0).To(50).Color("green"))
                .Scale(scale => scale.Min(0).Max(100).Labels(labels => labels.Visible(true).Position(ArcGaugeScaleLabelsPosition.Outside)))
                .ToHtmlString();

            Assert.Equal(
                "<div data-role=\"arcgauge\" id=\"arc\"></div>" + Script("arc", "ArcGauge",
                "{\"colors\":[{\"color\":\"green\",\"from\":0,\"to\":50}]," +
                "\"scale\":{\"labels\":{\"position\":\"outside\",\"visible\":true},\"max\":100,\"min\":0},\"value\":65}"),
                html);
        }

        [Fact]
        public void Gauge_center_template_id_reads_the_script_element()
        {
            // Both an inline template and a template id are set; the serialized option shows which
            // one is kept.
            var gauge = Kendo().CircularGauge().CenterTemplate("#: value #").CenterTemplateId("center");

            // Serialize returns the option dictionary; with a template id, the centerTemplate
            // entry is a ClientHandlerDescriptor instead of the inline string.
            var handler = (ClientHandlerDescriptor)gauge.Component.Serialize()["centerTemplate"];

            // The handler is a jQuery expression that reads the markup of the element with id
            // "center", so the page supplies the template text.
            Assert.Equal("jQuery('#center').html()", handler.HandlerName);
        }

        [Fact]
        public void Circular_gauge_renders_its_value_and_scale()
        {
            var html = Kendo().CircularGauge()
                .Name("circle")
                .Value(30)
                .CenterTemplate("#: value #%")
                .Scale(scale => scale.Max(50).MajorTicks(ticks => ticks.Visible(false)))
                .ToHtmlString();

            Assert.Equal(
                "<div data-role=\"circulargauge\" id=\"circle\"></div>" + Script("circle", "CircularGauge",
                "{\"centerTemplate\":\"#: value #%\",\"scale\":{\"majorTicks\":{\"visible\":false},\"max\":50},\"value\":30}"),
                html);
        }

        [Fact]
        public void Linear_gauge_renders_its_pointer_and_scale()
        {
            var html = Kendo().LinearGauge()
                .Name("linear")
                .Pointer(pointer => pointer.Value(20).Shape("arrow"))
                .Scale(scale => scale.Min(0).Max(40).Vertical(false).MinorTicks(ticks => ticks.DashType(ChartDashType.Dot)))
                .ToHtmlString();

            // A single Pointer call is still written as a one-element array; ChartDashType.Dot is
            // written as "dot".
            Assert.Equal(
                "<div id=\"linear\"></div>" + Script("linear", "LinearGauge",
                "{\"pointer\":[{\"value\":20,\"shape\":\"arrow\"}]," +
                "\"scale\":{\"min\":0,\"max\":40,\"minorTicks\":{\"dashType\":\"dot\"},\"vertical\":false}}"),
                html);
        }

        [Fact]
        public void Radial_gauge_renders_its_pointers_and_scale()
        {
            var html = Kendo().RadialGauge()
                .Name("radial")
                .Pointer(pointer => pointer.Value(10))
                .Pointer(pointer => pointer.Value(70).Color("red"))
                .Scale(scale => scale.StartAngle(-30).EndAngle(210).Labels(labels => labels.Position(GaugeRadialScaleLabelsPosition.Inside)))
                .ToHtmlString();

            // Two Pointer calls append two entries in call order; the negative StartAngle of -30
            // is written as is.
            Assert.Equal(
                "<div id=\"radial\"></div>" + Script("radial", "RadialGauge",
                "{\"pointer\":[{\"value\":10},{\"value\":70,\"color\":\"red\"}]," +
                "\"scale\":{\"endAngle\":210,\"startAngle\":-30,\"labels\":{\"position\":\"inside\"}}}"),
                html);
        }
    }
}
