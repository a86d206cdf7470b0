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
    public class SwitchTests
    {
        private static ViewContext NewViewContext()
        {
            return new ViewContext
            {
                HttpContext = new DefaultHttpContext(),
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        [Fact]
        public void Switch_with_settings_renders_its_input_and_initialization_script()
        {
            var builder = new SwitchBuilder(new Switch(NewViewContext(), new JavaScriptInitializer(), new UrlGenerator()))
                .Name("notify")
                .Checked(true)
                .Width(80)
                .Size(ComponentSize.Large)
                .Messages(m => m.Checked("YES").Unchecked("NO"))
                .Events(e => e.Change("onChange"));

            var html = builder.ToHtmlString();

            Assert.Equal(
                "<input id=\"notify\" name=\"notify\" type=\"checkbox\" value=\"true\" checked=\"checked\" />" +
                "<script>kendo.syncReady(function(){jQuery(\"#notify\").kendoSwitch(" +
                "{\"change\":onChange,\"messages\":{\"checked\":\"YES\",\"unchecked\":\"NO\"},\"width\":80,\"checked\":true,\"size\":\"large\"});});</script>",
                html);
        }

        [Fact]
        public void Deferred_switch_renders_only_its_input_and_keeps_the_script_for_the_request()
        {
            var viewContext = NewViewContext();
            var builder = new SwitchBuilder(new Switch(viewContext, new JavaScriptInitializer(), new UrlGenerator()))
                .Name("later")
                .Deferred();

            var html = builder.ToHtmlString();

            Assert.DoesNotContain("<script>", html);
            var scripts = (System.Collections.Specialized.OrderedDictionary)viewContext.HttpContext.Items[Kendo.Mvc.Extensions.ViewContextExtensions.DeferredScriptsKey];
            Assert.Equal("kendo.syncReady(function(){jQuery(\"#later\").kendoSwitch({});});", scripts["later"]);
        }
    }
}
