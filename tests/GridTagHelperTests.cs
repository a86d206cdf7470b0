using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Kendo.Mvc;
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
    /// Runs &lt;kendo-grid&gt; and its child tags the way Razor does: each tag's Init, then its
    /// ProcessAsync, the children running inside their parent's child content with a copy of the
    /// parent's items.
    /// </summary>
    public class GridTagHelperTests
    {
        private class Tag
        {
            public Tag(TagHelper helper, string name, params Tag[] children)
            {
                Helper = helper;
                Name = name;
                Children = children;
            }

            public TagHelper Helper { get; }
            public string Name { get; }
            public Tag[] Children { get; }
        }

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

        private static async Task<TagHelperOutput> Run(Tag tag, IDictionary<object, object> items)
        {
            var context = new TagHelperContext(tag.Name, new TagHelperAttributeList(), items, tag.Name);
            tag.Helper.Init(context);

            // Razor runs the children once and hands the cached content to later calls.
            TagHelperContent content = null;
            var output = new TagHelperOutput(tag.Name, new TagHelperAttributeList(), async (useCached, encoder) =>
            {
                if (content == null)
                {
                    foreach (var child in tag.Children)
                    {
                        await Run(child, new Dictionary<object, object>(items));
                    }

                    content = new DefaultTagHelperContent();
                }

                return content;
            });

            await tag.Helper.ProcessAsync(context, output);
            return output;
        }

        [Fact]
        public async Task Grid_tag_with_columns_commands_toolbar_and_datasource_renders_its_div_and_script()
        {
            var viewContext = NewViewContext();
            var grid = new Tag(
                new GridTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Name = "patients", Pageable = true, Sortable = true, Editable = "inline" },
                "kendo-grid",
                new Tag(new GridColumnsTagHelper(), "columns",
                    new Tag(new GridColumnTagHelper { Field = "patientID", Title = "Patient", Width = 120 }, "column"),
                    new Tag(new GridColumnTagHelper { Width = 200 }, "column",
                        new Tag(new GridColumnCommandsTagHelper(), "commands",
                            new Tag(new GridColumnCommandTagHelper { Name = "edit" }, "column-command"),
                            new Tag(new GridColumnCommandTagHelper { Name = "details", Click = "showDetails" }, "column-command")))),
                new Tag(new GridToolbarTagHelper(), "toolbar",
                    new Tag(new GridToolbarButtonTagHelper { Name = "create" }, "toolbar-button")),
                new Tag(new DataSourceTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Type = "aspnetmvc-ajax", PageSize = 10 }, "datasource",
                    new Tag(new DataSourceTransportSettingsTagHelper(), "transport",
                        new Tag(new DataSourceOperationTagHelper { Url = "/Patient/Patient_Read" }, "read"))));

            var output = await Run(grid, new Dictionary<object, object>());
            using var writer = new StringWriter();
            output.WriteTo(writer, HtmlEncoder.Default);
            var html = writer.ToString();

            Assert.StartsWith("<div id=\"patients\" name=\"patients\"></div>", html);
            Assert.Contains("jQuery(\"#patients\").kendoGrid({", html);
            Assert.Contains("\"columns\":[{\"field\":\"patientID\",\"title\":\"Patient\",\"width\":120}," +
                "{\"width\":200,\"command\":[{\"name\":\"edit\"},{\"name\":\"details\",\"click\":showDetails}]}]", html);
            Assert.Contains("\"toolbar\":[{\"name\":\"create\"}]", html);
            Assert.Contains("\"editable\":{\"mode\":\"inline\"}", html);
            Assert.Contains("\"pageable\":true,\"sortable\":true", html);
            Assert.Contains("\"dataSource\":{\"type\":\"aspnetmvc-ajax\"", html);
            Assert.Contains("\"read\":{\"url\":\"/Patient/Patient_Read\"}", html);
        }
    }
}
