using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Kendo.Mvc;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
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
    /// The editors family's tag helpers run the way Razor runs them: Init, then ProcessAsync, the
    /// child tags running inside the parent's child content with a copy of its items.
    /// </summary>
    public class EditorsTagHelperTests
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

        private static async Task<string> Render(TagHelper parent, string tagName, params TagHelper[] children)
        {
            var items = new Dictionary<object, object>();
            var context = new TagHelperContext(tagName, new TagHelperAttributeList(), items, "parent");
            parent.Init(context);
            var output = new TagHelperOutput(tagName, new TagHelperAttributeList(), async (useCached, encoder) =>
            {
                foreach (var child in children)
                {
                    var childContext = new TagHelperContext("child", new TagHelperAttributeList(), new Dictionary<object, object>(items), "child");
                    var childOutput = new TagHelperOutput("child", new TagHelperAttributeList(), (c, e) => Task.FromResult<TagHelperContent>(new DefaultTagHelperContent()));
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
        public async Task DatePicker_tag_writes_its_value_and_range_like_the_html_helper()
        {
            var html = await Render(
                new DatePickerTagHelper(new KendoHtmlGenerator())
                {
                    ViewContext = NewViewContext(),
                    Name = "born",
                    Value = new DateTime(2020, 5, 17),
                    Min = new DateTime(2000, 1, 1),
                    Max = new DateTime(2030, 12, 31),
                    Format = "yyyy-MM-dd",
                    Start = CalendarView.Year
                },
                "kendo-datepicker");

            Assert.Contains("value=\"2020-05-17\"", html);
            Assert.Contains(
                "kendoDatePicker({\"value\":new Date(2020,4,17,0,0,0,0),\"min\":new Date(2000,0,1,0,0,0,0),\"max\":new Date(2030,11,31,0,0,0,0)," +
                "\"format\":\"yyyy-MM-dd\",\"start\":\"year\"});",
                html);
        }

        [Fact]
        public async Task Rating_tag_with_nothing_set_sends_no_options()
        {
            var html = await Render(new RatingTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "stars" }, "kendo-rating");

            Assert.Contains("kendoRating({});", html);
        }
    }
}
