/*
 * Feeds query strings through DataSourceRequestModelBinder and applies the bound request to a
 * fixed list of four pets with ToDataSourceResult. It checks filter operators, composite filters,
 * sorting, paging, grouping and aggregates by the names or values that come back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.WebUtilities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The data-source request rules: a request read by the [DataSourceRequest] binder, answered by ToDataSourceResult.
    /// </summary>
    public class ToDataSourceResultTests
    {
        public enum Kind { Cat, Dog }

        public class Pet
        {
            public string Name { get; set; }
            public int Age { get; set; }
            public double? Weight { get; set; }
            public DateTime Born { get; set; }
            public Kind Kind { get; set; }
            /// <summary>
            /// Note is a field rather than a property, yet the filters below still reach it.
            /// </summary>
            public string Note;
        }

        /// <summary>
        /// The four pets cover a null Weight, a null and an empty Note, two pets aged 5 and two of
        /// each Kind; unsorted results keep this array order.
        /// </summary>
        private static readonly Pet[] Pets =
        {
            new Pet { Name = "Rex", Age = 3, Weight = 20.5, Born = new DateTime(2021, 5, 1), Kind = Kind.Dog, Note = "big" },
            new Pet { Name = "Tom", Age = 5, Weight = 4, Born = new DateTime(2019, 2, 10), Kind = Kind.Cat, Note = "" },
            new Pet { Name = "Tim", Age = 1, Weight = null, Born = new DateTime(2023, 8, 20), Kind = Kind.Cat, Note = null },
            new Pet { Name = "Max", Age = 5, Weight = 30, Born = new DateTime(2019, 11, 3), Kind = Kind.Dog, Note = "o'k ~ (x)" },
        };

        private static (DataSourceRequest Request, ModelStateDictionary State) Bind(string query)
        {
            var state = new ModelStateDictionary();
            // The query is parsed into a QueryCollection and read with the invariant culture, so a
            // value such as 10.5 parses with a dot.
            var context = new DefaultModelBindingContext
            {
                ModelState = state,
                ValueProvider = new QueryStringValueProvider(BindingSource.Query, new QueryCollection(QueryHelpers.ParseQuery(query)), CultureInfo.InvariantCulture),
            };
            // Binding runs synchronously through Wait, and a filter it cannot read becomes an
            // entry in state rather than an exception.
            new DataSourceRequestModelBinder().BindModelAsync(context).Wait();
            return ((DataSourceRequest)context.Result.Model, state);
        }

        private static DataSourceResult Answer(string query)
        {
            return Pets.ToDataSourceResult(Bind(query).Request);
        }

        private static string Names(string query)
        {
            return string.Join(",", Answer(query).Data.Cast<Pet>().Select(p => p.Name));
        }

        /// <summary>
        /// Comparisons ignore case, so eq 'rex' finds Rex and lt 'Rex' keeps only Max; a doubled
        /// quote inside a quoted value stands for one quote, and ~ and parentheses inside quotes
        /// are read as text.
        /// </summary>
        [Theory]
        [InlineData("Name~eq~'rex'", "Rex")]
        [InlineData("Name~neq~'Rex'", "Tom,Tim,Max")]
        [InlineData("Name~startswith~'t'", "Tom,Tim")]
        [InlineData("Name~endswith~'X'", "Rex,Max")]
        [InlineData("Name~contains~'i'", "Tim")]
        [InlineData("Name~doesnotcontain~'m'", "Rex")]
        [InlineData("Name~lt~'Rex'", "Max")]
        [InlineData("Note~contains~'o''k ~ (x)'", "Max")]
        public void String_operators_ignore_case(string filter, string expected)
        {
            // Each filter is escaped as a single query value so that ~, quotes and parentheses
            // survive query parsing.
            Assert.Equal(expected, Names("filter=" + Uri.EscapeDataString(filter)));
        }

        /// <summary>
        /// Age~in~[1,3] matches Rex at 3 and Tim at 1, and Weight~gt~10.5 leaves out Tim, whose
        /// Weight is null.
        /// </summary>
        [Theory]
        [InlineData("Age~eq~5", "Tom,Max")]
        [InlineData("Age~neq~5", "Rex,Tim")]
        [InlineData("Age~lt~3", "Tim")]
        [InlineData("Age~lte~3", "Rex,Tim")]
        [InlineData("Age~gt~3", "Tom,Max")]
        [InlineData("Age~gte~3", "Rex,Tom,Max")]
        [InlineData("Weight~gt~10.5", "Rex,Max")]
        [InlineData("Age~in~[1,3]", "Rex,Tim")]
        public void Number_operators_compare_in_the_members_type(string filter, string expected)
        {
            Assert.Equal(expected, Names("filter=" + Uri.EscapeDataString(filter)));
        }

        /// <summary>
        /// Date values are accepted with dashes or colons in the time part; Kind matches by name,
        /// as 'Dog', or by number, where neq 1 leaves the cats because Dog is 1 in the enum.
        /// </summary>
        [Theory]
        [InlineData("Born~gte~datetime'2021-01-01T00-00-00'", "Rex,Tim")]
        [InlineData("Born~lt~datetime'2019-11-03T00:00:00'", "Tom")]
        [InlineData("Born~eq~datetime'2019-11-03T00-00-00'", "Max")]
        [InlineData("Kind~eq~'Dog'", "Rex,Max")]
        [InlineData("Kind~neq~1", "Tom,Tim")]
        public void Date_and_enum_operators(string filter, string expected)
        {
            Assert.Equal(expected, Names("filter=" + Uri.EscapeDataString(filter)));
        }

        /// <summary>
        /// After isnull and isnotnull a trailing ~, a null value or no value at all is accepted,
        /// and eq null on the non-nullable Age matches nothing.
        /// </summary>
        [Theory]
        [InlineData("Note~isnull~", "Tim")]
        [InlineData("Note~isnotnull~null", "Rex,Tom,Max")]
        [InlineData("Note~isempty", "Tom")]
        [InlineData("Note~isnotempty", "Rex,Tim,Max")]
        [InlineData("Note~isnullorempty", "Tom,Tim")]
        [InlineData("Note~isnotnullorempty", "Rex,Max")]
        [InlineData("Weight~isnull", "Tim")]
        [InlineData("Age~eq~null", "")]
        public void Null_and_empty_operators(string filter, string expected)
        {
            Assert.Equal(expected, Names("filter=" + Uri.EscapeDataString(filter)));
        }

        /// <summary>
        /// and binds tighter than or: the third case reads as Rex or (Cat and age 1), giving Rex
        /// and Tim, while the parentheses in the fourth leave only Tim.
        /// </summary>
        [Theory]
        [InlineData("Kind~eq~'Cat'~and~Age~gt~2", "Tom")]
        [InlineData("Name~eq~'Rex'~or~Name~eq~'Tim'", "Rex,Tim")]
        [InlineData("Name~eq~'Rex'~or~Kind~eq~'Cat'~and~Age~eq~1", "Rex,Tim")]
        [InlineData("(Name~eq~'Rex'~or~Kind~eq~'Cat')~and~Age~eq~1", "Tim")]
        [InlineData("((Age~eq~5))~and~(Weight~gt~5~or~Note~eq~'')", "Tom,Max")]
        public void Composite_filters_join_with_and_before_or(string filter, string expected)
        {
            Assert.Equal(expected, Names("filter=" + Uri.EscapeDataString(filter)));
        }

        [Fact]
        public void A_filter_that_cannot_be_read_is_a_model_error()
        {
            // like is not an operator, so the binder leaves Filters empty and records the failure
            // under the filter key; passing that state to ToDataSourceResult sets Errors.
            var (request, state) = Bind("filter=" + Uri.EscapeDataString("Name~like~'x'"));
            Assert.Empty(request.Filters);
            Assert.True(state.ContainsKey("filter"));
            var result = Pets.ToDataSourceResult(request, state);
            Assert.NotNull(result.Errors);
        }

        [Fact]
        public void Several_sorts_apply_in_order()
        {
            // Max and Tom, both aged 5, are ordered by name, then Rex at 3 and Tim at 1.
            Assert.Equal("Max,Tom,Rex,Tim", Names("sort=" + Uri.EscapeDataString("Age-desc~Name-asc")));
            // Kind-asc puts the cats first, and within them Tim's null Weight sorts before Tom's
            // 4, then the dogs Rex at 20.5 and Max at 30.
            Assert.Equal("Tim,Tom,Rex,Max", Names("sort=" + Uri.EscapeDataString("Kind-asc~Weight-asc")));
        }

        [Fact]
        public void Paging_counts_every_filtered_item_and_past_the_end_gives_no_items()
        {
            // Sorted by name the order is Max, Rex, Tim, Tom, so page 2 of size 3 holds only Tom
            // while Total still counts all 4.
            var second = Answer("page=2&pageSize=3&sort=Name-asc");
            Assert.Equal(4, second.Total);
            Assert.Equal("Tom", Assert.Single(second.Data.Cast<Pet>()).Name);

            // Total counts the three pets older than 1 even though page 5 starts past them.
            var past = Answer("page=5&pageSize=3&filter=" + Uri.EscapeDataString("Age~gt~1"));
            Assert.Equal(3, past.Total);
            Assert.Empty(past.Data.Cast<object>());

            // A page size of 0 returns every item.
            Assert.Equal(4, Answer("pageSize=0").Data.Cast<object>().Count());
        }

        [Fact]
        public void Groups_nest_in_order_with_the_aggregates_of_their_items()
        {
            // Groups by Kind descending, then Age ascending, with sum and max on Age, average on
            // Weight and count on Name.
            var result = Answer("group=" + Uri.EscapeDataString("Kind-desc~Age-asc") + "&aggregate=" + Uri.EscapeDataString("Age-sum-max~Weight-average~Name-count"));

            var totals = result.AggregateResults.ToDictionary(a => a.Member + "." + a.AggregateMethodName, a => a.Value);
            // Totals cover all four pets: ages 3+5+1+5 give 14, returned as a long, while the null
            // Weight is left out and the average is taken over three weights.
            Assert.Equal(14L, totals["Age.sum"]);
            Assert.Equal(5, totals["Age.max"]);
            Assert.Equal((20.5 + 4 + 30) / 3, (double)totals["Weight.average"], 6);
            Assert.Equal(4, totals["Name.count"]);

            var kinds = result.Data.Cast<DataSourceGroup>().ToList();
            Assert.Equal(new object[] { Kind.Dog, Kind.Cat }, kinds.Select(g => g.Key));
            Assert.True(kinds[0].HasSubgroups);
            // Dogs come first under Kind-desc, and their ages 3 and 5 sum to 8.
            Assert.Equal(8L, kinds[0].Aggregates["Age"]["sum"]);
            var catAges = kinds[1].Items.Cast<DataSourceGroup>().ToList();
            // Within the cats, Tim's age 1 group precedes Tom's age 5 group, which holds only Tom
            // with an average weight of 4.0.
            Assert.Equal(new object[] { 1, 5 }, catAges.Select(g => g.Key));
            Assert.Equal("Tom", Assert.Single(catAges[1].Items.Cast<Pet>()).Name);
            Assert.Equal(4.0, catAges[1].Aggregates["Weight"]["average"]);
        }

        [Fact]
        public void A_group_cut_by_the_page_keeps_the_aggregates_of_all_its_items()
        {
            var result = Answer("page=1&pageSize=3&group=Kind-desc&aggregate=" + Uri.EscapeDataString("Age-sum~Weight-sum"));

            // In Kind-desc order the page of three holds Rex, Max and Tom, yet the cat group's
            // sums still take in Tim: ages 5+1 give 6, and weight 4 plus Tim's null gives 4.0.
            var cats = result.Data.Cast<DataSourceGroup>().Last();
            Assert.Equal(Kind.Cat, cats.Key);
            Assert.Equal(1, cats.Count);
            Assert.Equal(6L, cats.Aggregates["Age"]["sum"]);
            Assert.Equal(4.0, cats.Aggregates["Weight"]["sum"]);
        }
    }
}
