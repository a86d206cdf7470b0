/*
 * Tests that the Gantt helper and its tag helper write a div plus a kendoGantt script holding
 * tasks, dependencies, columns, resources and assignments. Job and Link are minimal models
 * implementing the task and dependency interfaces, so they can serve as the builder's type
 * arguments. NewBuilder takes its helper from the program shared with TaskBoardTests. The tag test
 * compares the whole output, which shows a different dataSource shape from the helper.
 */
using System;
using System.Threading.Tasks;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Xunit;

namespace Tests
{
    public class GanttTests
    {
        /// <summary>
        /// Only Id and Title exist, so BindTo serializes a task as {"Id":1,"Title":"Plan"}.
        /// </summary>
        public class Job : IGanttTask
        {
            public int Id { get; set; }

            public string Title { get; set; }
        }

        /// <summary>
        /// Type is serialized as its numeric value: FinishStart comes out as 1 in the dependencies
        /// data.
        /// </summary>
        public class Link : IGanttDependency
        {
            public DependencyType Type { get; set; }
        }

        private static GanttBuilder<Job, Link> NewBuilder()
        {
            return ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().Gantt<Job, Link>().Name("gantt");
        }

        [Fact]
        public void Gantt_renders_its_div_and_script_with_tasks_dependencies_columns_and_assignments()
        {
            var html = NewBuilder()
                .DataSource(d => d.BindTo(new[] { new Job { Id = 1, Title = "Plan" } }))
                .DependenciesDataSource(d => d.BindTo(new[] { new Link { Type = DependencyType.FinishStart } }))
                .Columns(c =>
                {
                    // The Editor name and the sortable Compare name are written unquoted, as
                    // client function references.
                    c.Bound(t => t.Title).Title("Task").Width(200).Editor("titleEditor").Sortable(s => s.Compare("byTitle"));
                    // A resources column gets "resources" as its field and carries only that field
                    // and its title.
                    c.Resources("resources").Title("Who");
                })
                .Resources(new[] { new { id = 1, name = "Ann" } })
                .Assignments<object>("TaskID", "ResourceID", "Units", a => a.Read(r => r.Url("/Assignments/Read")))
                .ToHtmlString();

            Assert.StartsWith("<div id=\"gantt\"></div><script>kendo.syncReady(function(){jQuery(\"#gantt\").kendoGantt({", html);
            Assert.Contains("\"dataSource\":{\"data\":[{\"Id\":1,\"Title\":\"Plan\"}]},\"dependencies\":{\"data\":[{\"Type\":1}]}", html);
            Assert.Contains("\"columns\":[{\"field\":\"Title\",\"title\":\"Task\",\"width\":200,\"editor\":titleEditor,\"sortable\":{\"compare\":byTitle}},{\"field\":\"resources\",\"title\":\"Who\"}]", html);
            Assert.Contains("\"resources\":{\"dataSource\":[{\"id\":1,\"name\":\"Ann\"}]}", html);
            Assert.Contains("\"assignments\":{\"dataSource\":{\"type\":\"aspnetmvc-ajax\"", html);
            Assert.Contains("\"dataTaskIdField\":\"TaskID\",\"dataResourceIdField\":\"ResourceID\",\"dataValueField\":\"Units\"}", html);
        }

        [Fact]
        public void Column_sorting_switched_off_is_written_as_false_and_unset_options_are_left_out()
        {
            var html = NewBuilder().Columns(c => c.Bound("Title").Sortable(false)).ToHtmlString();

            // Even when unset, dataSource and dependencies are written as empty objects;
            // Sortable(false) is written as false rather than omitted.
            Assert.Contains("kendoGantt({\"dataSource\":{},\"dependencies\":{},\"columns\":[{\"field\":\"Title\",\"sortable\":false}]})", html);
        }

        [Fact]
        public async Task Gantt_tag_renders_its_div_and_script_with_its_columns()
        {
            // On the tag, BindTo is written directly as the dataSource array rather than as
            // {"data":...}, and no dependencies key appears.
            var tagHelper = new GanttTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>())
            {
                ViewContext = TaskBoardTests.NewViewContext(),
                Name = "gantt",
                BindTo = new[] { new Job { Id = 1, Title = "Plan" } },
                AssignmentsDataTaskIdField = "TaskID"
            };

            var html = await TaskBoardTests.Render(tagHelper, "kendo-gantt",
                TaskBoardTests.T(new GanttColumnsTagHelper(), TaskBoardTests.T(new GanttColumnTagHelper { Field = "Title", Expandable = true })));

            // AssignmentsDataTaskIdField, a flat attribute on the tag, ends up nested inside an
            // "assignments" object.
            Assert.Equal(
                "<div id=\"gantt\"></div><script>kendo.syncReady(function(){jQuery(\"#gantt\").kendoGantt({" +
                "\"dataSource\":[{\"Id\":1,\"Title\":\"Plan\"}],\"columns\":[{\"field\":\"Title\",\"expandable\":true}]," +
                "\"assignments\":{\"dataTaskIdField\":\"TaskID\"}});});</script>",
                html);
        }
    }
}
