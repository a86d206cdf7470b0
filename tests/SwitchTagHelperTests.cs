using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs &lt;kendo-switch&gt; and its &lt;messages&gt; child the way Razor does: Init, then
    /// ProcessAsync, the child running inside the parent's child content with a copy of its items.
    /// </summary>
    public class SwitchTagHelperTests
    {
        private static ViewContext NewViewContext()
        {
            IServiceCollection services = new ServiceCollection();
            foreach (var service in KendoServices.GetServices())
            {
                services.Add(service);
            }

            var httpContext = new DefaultHttpContext { RequestServices = services.BuildServiceProvider() };
            new HttpContextAccessor().HttpContext = httpContext;

            return new ViewContext
            {
                HttpContext = httpContext,
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        private static async Task<string> Render(TagHelper parent, string tagName, TagHelperAttributeList attributes, params TagHelper[] children)
        {
            var items = new Dictionary<object, object>();
            var context = new TagHelperContext(tagName, new TagHelperAttributeList(attributes), items, "parent");
            parent.Init(context);

            var output = new TagHelperOutput(tagName, attributes, async (useCached, encoder) =>
            {
                foreach (var child in children)
                {
                    var childContext = new TagHelperContext("messages", new TagHelperAttributeList(), new Dictionary<object, object>(items), "child");
                    var childOutput = new TagHelperOutput("messages", new TagHelperAttributeList(), (c, e) => Task.FromResult<TagHelperContent>(new DefaultTagHelperContent()));
                    child.Init(childContext);
                    await child.ProcessAsync(childContext, childOutput);
                }

                return new DefaultTagHelperContent();
            });

            await parent.ProcessAsync(context, output);

            using var writer = new StringWriter();
            output.WriteTo(writer, HtmlEncoder.Default);
            return writer.ToString();
        }

        [Fact]
        public async Task Switch_tag_with_messages_renders_its_input_and_initialization_script()
        {
            var viewContext = NewViewContext();
            var tagHelper = new SwitchTagHelper(new KendoHtmlGenerator())
            {
                ViewContext = viewContext,
                Name = "notify",
                Checked = true,
                Width = 80,
                Size = Kendo.Mvc.UI.ComponentSize.Large,
                OnChange = "onChange"
            };
            var messages = new SwitchMessagesSettingsTagHelper { Checked = "YES", Unchecked = "NO" };

            var html = await Render(tagHelper, "kendo-switch", new TagHelperAttributeList { { "class", "wide" } }, messages);

            Assert.Equal(
                "<input class=\"wide\" checked=\"checked\" id=\"notify\" name=\"notify\" type=\"checkbox\" value=\"true\" />" +
                "<script>kendo.syncReady(function(){jQuery(\"#notify\").kendoSwitch(" +
                "{\"change\":onChange,\"messages\":{\"checked\":\"YES\",\"unchecked\":\"NO\"},\"width\":80,\"checked\":true,\"size\":\"large\"});});</script>",
                html);
        }

        [Fact]
        public async Task Deferred_switch_tag_keeps_its_script_for_the_deferred_scripts()
        {
            var viewContext = NewViewContext();
            var tagHelper = new SwitchTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Name = "later", Deferred = true };

            var html = await Render(tagHelper, "kendo-switch", new TagHelperAttributeList { { "id", "own-id" } });

            Assert.Equal("<input id=\"own-id\" name=\"later\" type=\"checkbox\" value=\"true\" />", html);
            var scripts = (System.Collections.Specialized.OrderedDictionary)viewContext.HttpContext.Items[ViewContextExtensions.DeferredScriptsKey];
            Assert.Equal("kendo.syncReady(function(){jQuery(\"#own-id\").kendoSwitch({});});", scripts["later"]);
        }
    }
}
