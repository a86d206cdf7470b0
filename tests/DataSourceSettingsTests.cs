/*
 * Configures data sources through the fluent builders and checks the client options they write.
 * Some tests read keys of ToJson directly; others serialize that JSON and match exact substrings.
 * The ajax, custom and pivot builders each write into the data source passed to their constructor,
 * so each test keeps that instance and inspects it after the fluent chain. One test runs Process
 * over inline data to check that the data source's own sorts and page are applied in memory.
 * Another renders a whole DataSource widget.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What the data source settings a widget holds write into its client options.
    /// </summary>
    public class DataSourceSettingsTests
    {
        /// <summary>
        /// Typed model for the generic builders, so a field can be named by a string or by an
        /// expression such as p =&gt; p.Price.
        /// </summary>
        public class Product
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public decimal Price { get; set; }
        }

        /// <summary>
        /// Serializes with the double quote as the quote character, so the assertions below spell
        /// keys and strings as "name". Client function names such as extra or onError come out
        /// bare, without quotes.
        /// </summary>
        private static string Script(JsonObject dataSource)
        {
            return new JavaScriptInitializer().Serialize(dataSource.ToJson(), '"');
        }

        /// <summary>
        /// serverFiltering is expected to be true although the chain never asks for it, so an ajax
        /// data source writes server operations unless told otherwise.
        /// </summary>
        [Fact]
        public void Ajax_builder_writes_type_transport_paging_sorts_filters_and_model()
        {
            var dataSource = new DataSource();
            new AjaxDataSourceBuilder<Product>(dataSource, null, null)
                .Read(r => r.Url("/Products/Read").Data("extra"))
                .Update(u => u.Url("/Products/Update").Type("PUT"))
                .PageSize(20)
                .Sort(s => s.Add("Name").Descending())
                .Filter(f => f.Add("Price").IsGreaterThan(10).And().IsLessThan(20))
                .Model(m => { m.Id("Id"); m.Field("Id", typeof(int)).Editable(false); })
                .Events(e => e.Error("onError"));

            var json = dataSource.ToJson();
            Assert.Equal("aspnetmvc-ajax", json["type"]);
            Assert.Equal(20, json["pageSize"]);
            Assert.Equal(true, json["serverFiltering"]);
            var script = Script(dataSource);
            Assert.Contains("\"read\":{\"url\":\"/Products/Read\",\"data\":extra}", script);
            Assert.Contains("\"update\":{\"url\":\"/Products/Update\",\"type\":\"PUT\"}", script);
            Assert.Contains("\"sort\":[{\"field\":\"Name\",\"dir\":\"desc\"}]", script);
            // The Price condition chained with And becomes its own and-group, nested inside the
            // outer and-group that holds all filters: and(and(Price gt 10, Price lt 20)).
            Assert.Contains("\"filter\":{\"logic\":\"and\",\"filters\":[{\"logic\":\"and\",\"filters\":[{\"field\":\"Price\",\"operator\":\"gt\",\"value\":10},{\"field\":\"Price\",\"operator\":\"lt\",\"value\":20}]}]}", script);
            // typeof(int) is written as the client type "number". The match stops before the field
            // object closes, so other field keys may follow editable.
            Assert.Contains("\"model\":{\"id\":\"Id\",\"fields\":{\"Id\":{\"type\":\"number\",\"editable\":false}", script);
            Assert.Contains("\"error\":onError", script);
        }

        [Fact]
        public void Unset_settings_are_left_out_and_client_operations_write_no_server_flags()
        {
            var dataSource = new DataSource();
            // A new DataSource writes an empty object, so every key seen in the other tests comes
            // from a setting.
            Assert.Empty(dataSource.ToJson());

            // ServerOperation(false) puts the data source in client mode, in which no serverPaging
            // flag is written. No transport was configured, so none is written either.
            new AjaxDataSourceBuilder<Product>(dataSource, null, null).ServerOperation(false);
            Assert.True(dataSource.IsClientOperationMode);
            Assert.DoesNotContain("serverPaging", dataSource.ToJson().Keys);
            Assert.DoesNotContain("transport", dataSource.ToJson().Keys);
        }

        [Fact]
        public void Custom_builder_writes_its_type_and_client_functions()
        {
            var dataSource = new DataSource();
            new CustomDataSourceBuilder<Product>(dataSource, null, null)
                .Type("odata")
                .Transport(t => t.Read("readProducts").ParameterMap("map"))
                .Schema(s => s.Data("value").Total("count"));

            var script = Script(dataSource);
            Assert.Contains("\"type\":\"odata\"", script);
            Assert.Contains("\"transport\":{\"read\":readProducts,\"parameterMap\":map}", script);
            // The match stops before schema closes, so further schema keys may follow total.
            Assert.Contains("\"schema\":{\"data\":\"value\",\"total\":\"count\"", script);
        }

        [Fact]
        public void Process_answers_inline_data_with_the_data_sources_own_sorts_and_page()
        {
            // Prices 5, 1, 4, 2, 3 sorted descending give 5, 4, 3, 2, 1. Page 2 of size 2 keeps 3
            // and 2, while Total stays 5 because it counts the items before paging.
            var dataSource = new DataSource { Page = 2, PageSize = 2, ServerPaging = true };
            dataSource.OrderBy.Add(new SortDescriptor("Price", ListSortDirection.Descending));
            dataSource.Data = new[] { 5m, 1m, 4m, 2m, 3m }.Select((p, i) => new Product { Id = i, Price = p }).ToList();

            // The request is empty, so the sort and the page that are applied come from the data
            // source itself.
            dataSource.Process(new DataSourceRequest(), true);

            Assert.Equal(5, dataSource.Total);
            Assert.Equal(new[] { 3m, 2m }, dataSource.Data.Cast<Product>().Select(p => p.Price));
        }

        [Fact]
        public void DataSource_widget_writes_its_variable_with_the_inline_data_answered()
        {
            var products = new[] { 5m, 1m, 4m }.Select((p, i) => new Product { Id = i, Name = "P" + i, Price = p }).ToList();
            // Uses the view context of the tag helper tests, whose request services hold the
            // registered library services.
            var widget = new DataSourceWidget<Product>(DataSourceTagHelperTests.NewViewContext(), new JavaScriptInitializer(), new UrlGenerator());

            // Sorting ascending by Price gives P1 (1), P2 (4), P0 (5). PageSize 2 keeps the first
            // two. The inline data is written as a Data and Total object with Total 3, the count
            // before paging.
            var html = new DataSourceWidgetBuilder<Product>(widget)
                .Name("products")
                .Ajax(ajax => ajax.PageSize(2).Sort(sort => sort.Add(p => p.Price)).Read(read => read.Url("/Products/Read")))
                .BindTo(products)
                .ToHtmlString();

            Assert.Contains("var products = new kendo.data.DataSource({\"type\":\"aspnetmvc-ajax\",\"transport\":{\"read\":{\"url\":\"/Products/Read\"}}", html);
            Assert.Contains("\"data\":{\"Data\":[{\"Id\":1,\"Name\":\"P1\",\"Price\":1.0},{\"Id\":2,\"Name\":\"P2\",\"Price\":4.0}],\"Total\":3", html);
            Assert.Contains("\"sort\":[{\"field\":\"Price\",\"dir\":\"asc\"}]", html);
        }

        [Fact]
        public void Pivot_builder_writes_axes_measures_and_joins_its_filters_with_and()
        {
            // Each Filter call adds one entry to an outer and-group. The single Price condition
            // appears flat, while the Name condition chained with Or becomes a nested or-group.
            var dataSource = new PivotDataSource();
            new PivotAjaxDataSourceBuilder<Product>(dataSource, null, null)
                .Transport(t => t.Read(r => r.Url("/Pivot/Read")))
                .Columns(c => c.Add("Name").Expand(true))
                .Rows(r => r.Add("Price"))
                .Measures(m => m.Values("Sum").Axis("rows"))
                .Filter(f => f.Add(p => p.Price).IsGreaterThan(10))
                .Filter(f => f.Add(p => p.Name).IsEqualTo("a").Or().IsEqualTo("b"));

            var script = Script(dataSource);
            Assert.Contains("\"transport\":{\"read\":{\"url\":\"/Pivot/Read\"}}", script);
            Assert.Contains("\"columns\":[{\"name\":\"Name\",\"expand\":true}],\"rows\":[{\"name\":\"Price\"}]", script);
            Assert.Contains("\"measures\":{\"values\":[\"Sum\"],\"axis\":\"rows\"}", script);
            Assert.Contains("\"filter\":{\"logic\":\"and\",\"filters\":[{\"field\":\"Price\",\"operator\":\"gt\",\"value\":10},{\"logic\":\"or\",\"filters\":[{\"field\":\"Name\",\"operator\":\"eq\",\"value\":\"a\"},{\"field\":\"Name\",\"operator\":\"eq\",\"value\":\"b\"}]}]}", script);
        }
    }
}
