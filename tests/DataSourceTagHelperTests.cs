/*
 * Drives the data source tag helpers the way Razor does, without Razor itself. Render walks a tree
 * of Tag records: it initializes each tag's helpers in Order, processes them, and renders child
 * tags only when a helper reads its child content. A child copies the items dictionary as its
 * parent's helpers left it after Init. That copy is how a nested tag reaches the tags above it,
 * and how a nested data source finds the widget it belongs to. The tests check the script written
 * for plain and pivot data sources, and that a nested data source writes nothing and attaches to
 * its widget. They also check that a derived helper on the same element takes the children, and
 * that every parent tag named by a target attribute is itself targeted.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
    /// The data source tags, run as Razor runs them: each tag's helpers Init in their Order, then
    /// process, the children inside the parent's child content with a copy of its items.
    /// </summary>
    public class DataSourceTagHelperTests
    {
        /// <summary>
        /// One element of the rendered tree. An empty Helpers array makes it plain markup, and
        /// Children defaults to none so leaf tags need not set it.
        /// </summary>
        private class Tag
        {
            public string Name;
            public TagHelper[] Helpers;
            public Tag[] Children = new Tag[0];
        }

        /// <summary>
        /// Smallest data-bound widget: it only holds the data source assigned to it, so the nested
        /// test can see whether the data source attached itself.
        /// </summary>
        private class BoundWidget : TagHelper, IDataBoundWidget<DataSourceTagHelper>
        {
            public DataSourceTagHelper Datasource { get; set; }
        }

        /// <summary>
        /// Puts every service descriptor KendoServices returns into a fresh collection and uses the
        /// built provider as the request services. DataSourceSettingsTests also uses this to build
        /// a widget.
        /// </summary>
        internal static ViewContext NewViewContext()
        {
            IServiceCollection services = new ServiceCollection();
            foreach (var service in KendoServices.GetServices())
            {
                services.Add(service);
            }

            var httpContext = new DefaultHttpContext { RequestServices = services.BuildServiceProvider() };
            // HttpContextAccessor keeps its context in async-local storage shared by all its
            // instances. Setting it on a throwaway instance makes this context visible to any
            // accessor read later in the same flow.
            new HttpContextAccessor().HttpContext = httpContext;
            return new ViewContext { HttpContext = httpContext, ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary()) };
        }

        private static async Task<string> Render(Tag tag, IDictionary<object, object> parentItems)
        {
            // Copying lets this tag's helpers add entries that its children see, without those
            // entries reaching the parent or sibling tags.
            var items = new Dictionary<object, object>(parentItems);
            if (tag.Helpers.Length == 0)
            {
                // A tag no helper targets is plain markup around its children.
                var inner = "";
                foreach (var child in tag.Children)
                {
                    inner += await Render(child, items);
                }
                return inner;
            }

            var context = new TagHelperContext(tag.Name, new TagHelperAttributeList(), items, tag.Name);
            // OrderBy is stable, so helpers with equal Order keep the order the test lists them
            // in.
            var helpers = tag.Helpers.OrderBy(h => h.Order).ToList();
            // Every helper is initialized before any helper processes, as in Razor. An entry a
            // helper adds to items during Init is therefore in place before child content is
            // rendered.
            helpers.ForEach(h => h.Init(context));

            TagHelperContent childContent = null;
            // The delegate ignores useCached and the encoder. Children render once, on the first
            // request for child content, and later requests get the same content. A tag whose
            // helpers never ask for child content never renders its children.
            var output = new TagHelperOutput(tag.Name, new TagHelperAttributeList(), async (useCached, encoder) =>
            {
                if (childContent == null)
                {
                    childContent = new DefaultTagHelperContent();
                    foreach (var child in tag.Children)
                    {
                        childContent.AppendHtml(await Render(child, items));
                    }
                }
                return childContent;
            });

            // All helpers work on one output in turn, so a later helper sees whatever an earlier
            // one set or suppressed.
            foreach (var helper in helpers)
            {
                await helper.ProcessAsync(context, output);
            }

            using var writer = new StringWriter();
            // A suppressed output writes nothing, which is how the nested test gets an empty
            // string.
            output.WriteTo(writer, HtmlEncoder.Default);
            return writer.ToString();
        }

        /// <summary>
        /// Builds a transport tag with a single read child that carries the given url and type
        /// POST.
        /// </summary>
        private static Tag Transport(string read)
        {
            return new Tag
            {
                Name = "transport",
                Helpers = new TagHelper[] { new DataSourceTransportSettingsTagHelper() },
                Children = new[] { new Tag { Name = "read", Helpers = new TagHelper[] { new DataSourceOperationTagHelper { Url = read, Type = "POST" } } } },
            };
        }

        [Fact]
        public async Task Kendo_datasource_writes_its_variable_with_transport_schema_model_and_sorts()
        {
            // ServerOperation true is expected to write serverPaging true. The expected prefix
            // also pins the key order: the error handler comes first and is written bare.
            var dataSource = new DataSourceTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "products", Type = "aspnetmvc-ajax", PageSize = 10, ServerOperation = true, OnError = "onError" };
            var html = await Render(new Tag
            {
                Name = "kendo-datasource",
                Helpers = new TagHelper[] { dataSource },
                Children = new[]
                {
                    Transport("/Products/Read"),
                    new Tag
                    {
                        Name = "schema",
                        Helpers = new TagHelper[] { new DataSourceSchemaSettingsTagHelper { Errors = "Errors" } },
                        Children = new[]
                        {
                            new Tag
                            {
                                // The field tag sits under fields, under model, under schema. Its
                                // settings are expected in schema.model.fields, keyed by the field
                                // name Id.
                                Name = "model",
                                Helpers = new TagHelper[] { new DataSourceSchemaModelSettingsTagHelper { Id = "Id" } },
                                Children = new[] { new Tag { Name = "fields", Helpers = new TagHelper[] { new DataSourceSchemaModelFieldsTagHelper() }, Children = new[] { new Tag { Name = "field", Helpers = new TagHelper[] { new DataSourceSchemaModelFieldTagHelper { Name = "Id", Type = "number", Editable = false } } } } } },
                            },
                        },
                    },
                    new Tag { Name = "sorts", Helpers = new TagHelper[] { new DataSourceSortsTagHelper() }, Children = new[] { new Tag { Name = "sort", Helpers = new TagHelper[] { new DataSourceSortTagHelper { Field = "Name", Direction = "desc" } } } } },
                },
            }, new Dictionary<object, object>());

            // A standalone data source renders a script with nothing before it.
            Assert.StartsWith("<script>", html);
            Assert.Contains("var products = new kendo.data.DataSource({\"error\":onError,\"type\":\"aspnetmvc-ajax\",\"pageSize\":10,\"serverPaging\":true", html);
            Assert.Contains("\"transport\":{\"read\":{\"url\":\"/Products/Read\",\"type\":\"POST\"}}", html);
            Assert.Contains("\"schema\":{\"errors\":\"Errors\",\"model\":{\"id\":\"Id\",\"fields\":{\"Id\":{\"type\":\"number\",\"editable\":false}}}}", html);
            Assert.Contains("\"sort\":[{\"field\":\"Name\",\"dir\":\"desc\"}]", html);
        }

        [Fact]
        public void Every_parent_tag_a_tag_helper_names_is_a_tag_some_tag_helper_targets()
        {
            // Razor binds a child tag only under a parent element that a tag helper targets.
            var targets = typeof(DataSourceTagHelper).Assembly.GetTypes()
                .SelectMany(t => t.GetCustomAttributes(typeof(HtmlTargetElementAttribute), false).Cast<HtmlTargetElementAttribute>()).ToList();
            // A target without a ParentTag may appear under any element, so only targets that name
            // one are checked.
            var tags = targets.Select(a => a.Tag).ToHashSet();

            // Each failure is listed as "tag under parent", so the assertion message names the
            // pairs that would never bind.
            Assert.Empty(targets.Where(a => a.ParentTag != null && !tags.Contains(a.ParentTag)).Select(a => a.Tag + " under " + a.ParentTag));
        }

        [Fact]
        public async Task Nested_datasource_is_taken_by_its_widget_and_writes_nothing()
        {
            var widget = new BoundWidget();
            var dataSource = new DataSourceTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext() };
            // The widget sits in the parent's items under its own type. With this entry present,
            // the data source treats itself as nested.
            var widgetItems = new Dictionary<object, object> { { typeof(BoundWidget), widget } };

            var html = await Render(new Tag { Name = "datasource", Helpers = new TagHelper[] { dataSource }, Children = new[] { Transport("/read") } }, widgetItems);

            // A nested data source writes no script of its own, yet it still processes its
            // children: its serialized transport holds the read url.
            Assert.Equal("", html);
            Assert.Same(dataSource, widget.Datasource);
            Assert.True(dataSource.IsNested);
            // Serialize returns nested dictionaries, so the url is reached by casting each level.
            Assert.Equal("/read", ((IDictionary<string, object>)((IDictionary<string, object>)dataSource.Serialize()["transport"])["read"])["url"]);
        }

        [Fact]
        public async Task A_derived_data_source_tag_on_the_same_element_takes_the_children()
        {
            var plain = new DataSourceTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext() };
            // Both helpers share one view context and sit on one element, with the derived helper
            // listed first.
            var hierarchical = new HierarchicalDataSourceTagHelper(new KendoHtmlGenerator()) { ViewContext = plain.ViewContext, Name = "tree" };
            var html = await Render(new Tag { Name = "kendo-hierarchicaldatasource", Helpers = new TagHelper[] { hierarchical, plain }, Children = new[] { Transport("/nodes") } }, new Dictionary<object, object>());

            // Only the derived helper receives the transport, and only its script is written, so
            // the children bind to one data source and not to both.
            Assert.Null(plain.Transport);
            Assert.NotNull(hierarchical.Transport);
            Assert.Contains("var tree = new kendo.data.HierarchicalDataSource({\"transport\":{\"read\":{\"url\":\"/nodes\"", html);
            Assert.DoesNotContain("kendo.data.DataSource(", html);
        }

        [Fact]
        public async Task Pivot_datasource_writes_its_axes_measures_transport_and_cube()
        {
            var pivot = new PivotDataSourceTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "sales", Type = "xmla" };
            var html = await Render(new Tag
            {
                Name = "kendo-pivotdatasource",
                Helpers = new TagHelper[] { pivot },
                Children = new[]
                {
                    new Tag { Name = "columns", Helpers = new TagHelper[] { new PivotDataSourceColumnsTagHelperCollection() }, Children = new[] { new Tag { Name = "pivot-datasource-column", Helpers = new TagHelper[] { new PivotDataSourceColumnTagHelper { Name = "Year", Expand = true } } } } },
                    new Tag { Name = "rows", Helpers = new TagHelper[] { new PivotDataSourceRowsTagHelperCollection() }, Children = new[] { new Tag { Name = "pivot-datasource-row", Helpers = new TagHelper[] { new PivotDataSourceRowTagHelper { Name = "Region" } } } } },
                    new Tag { Name = "measures", Helpers = new TagHelper[] { new PivotDataSourceMeasuresSettingsTagHelper { Values = new[] { "Total" } } } },
                    Transport("/Sales/Read"),
                    new Tag
                    {
                        Name = "schema",
                        Helpers = new TagHelper[] { new PivotDataSourceSchemaSettingsTagHelper() },
                        Children = new[]
                        {
                            new Tag
                            {
                                Name = "cube",
                                Helpers = new TagHelper[] { new PivotDataSourceSchemaCubeTagHelper() },
                                Children = new[] { new Tag { Name = "measures", Helpers = new TagHelper[] { new PivotDataSourceCubeMeasuresTagHelper() }, Children = new[] { new Tag { Name = "measure", Helpers = new TagHelper[] { new PivotDataSourceCubeMeasureTagHelper { Name = "Total", Field = "Amount", Aggregate = "sum" } } } } } },
                            },
                        },
                    },
                },
            }, new Dictionary<object, object>());

            // Columns and rows are written as arrays of name objects, with expand only where it
            // was set. Measures are written as a values list.
            Assert.Contains("var sales = new kendo.data.PivotDataSource({\"type\":\"xmla\",\"columns\":[{\"name\":\"Year\",\"expand\":true}],\"rows\":[{\"name\":\"Region\"}],\"measures\":{\"values\":[\"Total\"]}", html);
            Assert.Contains("\"transport\":{\"read\":{\"url\":\"/Sales/Read\",\"type\":\"POST\"}}", html);
            // Cube measures are keyed by their Name, here Total, with field and aggregate as its
            // properties.
            Assert.Contains("\"schema\":{\"cube\":{\"measures\":{\"Total\":{\"field\":\"Amount\",\"aggregate\":\"sum\"}}}}", html);
        }
    }
}
