/*
 * Checks the scheduler's rendered div and kendoScheduler options from both the fluent builder and
 * nested tag helpers. The tests cover bound events, views, resources, PDF export, the data source
 * model, the toolbar and messages. Builder tests start from NewBuilder with a fixed element name,
 * and tag tests render a SchedulerTagHelper with its children through TaskBoardTests.Render.
 * Unlike the PDF viewer, the scheduler's div has no data-role attribute.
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
    public class SchedulerTests
    {
        /// <summary>
        /// Event type with a single Title property, so each bound instance serializes to just that
        /// property.
        /// </summary>
        public class Meeting : ISchedulerEvent
        {
            public string Title { get; set; }
        }

        private static SchedulerBuilder<Meeting> NewBuilder()
        {
            return ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().Scheduler<Meeting>().Name("scheduler");
        }

        [Fact]
        public void Scheduler_renders_its_div_and_script_with_views_resources_and_data()
        {
            // The week view's StartTime keeps only its time of day, so 8:00 on any date is written
            // as 08:00. The resource's Data is written under dataSource.
            var html = NewBuilder()
                .BindTo(new[] { new Meeting { Title = "Stand-up" } })
                .Views(v => v.WeekView(w => { w.Selected = true; w.StartTime = new DateTime(2026, 1, 1, 8, 0, 0); }).TimelineMonthView())
                .Resource("roomId", r => { r.Title = "Room"; r.Data = new[] { new { text = "A", value = 1 } }; })
                .Height(600)
                .ToHtmlString();

            Assert.Equal(
                "<div id=\"scheduler\"></div>" +
                "<script>kendo.syncReady(function(){jQuery(\"#scheduler\").kendoScheduler({" +
                "\"dataSource\":{\"data\":[{\"Title\":\"Stand-up\"}]}," +
                "\"views\":[{\"type\":\"week\",\"selected\":true,\"startTime\":\"08:00\"},{\"type\":\"timelineMonth\"}]," +
                "\"resources\":[{\"field\":\"roomId\",\"title\":\"Room\",\"dataSource\":[{\"text\":\"A\",\"value\":1}]}]," +
                "\"height\":600});});</script>",
                html);
        }

        [Fact]
        public void Scheduler_writes_its_pdf_export_settings()
        {
            var html = NewBuilder().Pdf(p => p.FileName("week.pdf").PaperSize("A4").Landscape().Margin("1cm", "1cm", "1cm", "1cm")).ToHtmlString();

            // Landscape() writes landscape true, and the four Margin arguments map to top, right,
            // bottom and left in that order.
            Assert.Contains("\"pdf\":{\"fileName\":\"week.pdf\",\"paperSize\":\"A4\",\"landscape\":true,\"margin\":{\"top\":\"1cm\",\"right\":\"1cm\",\"bottom\":\"1cm\",\"left\":\"1cm\"}}", html);
        }

        [Fact]
        public void Ajax_data_source_takes_the_scheduler_model_of_the_event_type()
        {
            // Setting only the model id is enough to check both the descriptor type and that the
            // ajax data source type is written.
            var builder = NewBuilder().DataSource(d => d.Model(m => m.Id("Title")));

            // The event-typed builder yields a SchedulerModelDescriptor for the schema model,
            // holding the id set above.
            Assert.IsType<SchedulerModelDescriptor>(builder.Component.DataSource.Schema.Model);
            Assert.Equal("Title", builder.Component.DataSource.Schema.Model.Id);
            Assert.Contains("\"type\":\"aspnetmvc-ajax\"", builder.ToHtmlString());
        }

        [Fact]
        public async Task Scheduler_tag_renders_its_views_resources_toolbar_and_messages()
        {
            var tagHelper = new SchedulerTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "scheduler", Timezone = "Etc/UTC" };

            // Children are listed in the order their keys are expected. Timezone, set on the
            // parent, still comes last in the JSON.
            var html = await TaskBoardTests.Render(tagHelper, "kendo-scheduler",
                TaskBoardTests.T(new SchedulerViewsTagHelper(),
                    TaskBoardTests.T(new SchedulerViewTagHelper { Type = "day" }),
                    TaskBoardTests.T(new SchedulerViewTagHelper { Type = "week", Selected = true },
                        TaskBoardTests.T(new SchedulerViewEditableSettingsTagHelper { Create = false }))),
                TaskBoardTests.T(new SchedulerResourcesTagHelper(),
                    TaskBoardTests.T(new SchedulerResourceTagHelper { Field = "roomId", Title = "Room" })),
                TaskBoardTests.T(new SchedulerToolbarsTagHelper(),
                    TaskBoardTests.T(new SchedulerToolbarTagHelper { Name = "pdf" })),
                TaskBoardTests.T(new SchedulerMessagesSettingsTagHelper { Today = "Now" }));

            // Within the week view, the editable child with Create false nests as an object, and
            // the toolbar is a bare array of named buttons.
            Assert.Equal(
                "<div id=\"scheduler\"></div>" +
                "<script>kendo.syncReady(function(){jQuery(\"#scheduler\").kendoScheduler({" +
                "\"views\":[{\"type\":\"day\"},{\"type\":\"week\",\"selected\":true,\"editable\":{\"create\":false}}]," +
                "\"resources\":[{\"field\":\"roomId\",\"title\":\"Room\"}]," +
                "\"toolbar\":[{\"name\":\"pdf\"}],\"messages\":{\"today\":\"Now\"},\"timezone\":\"Etc/UTC\"});});</script>",
                html);
        }

        [Fact]
        public async Task Scheduler_view_editable_tag_switched_off_sends_false()
        {
            var tagHelper = new SchedulerTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "scheduler" };

            var html = await TaskBoardTests.Render(tagHelper, "kendo-scheduler",
                TaskBoardTests.T(new SchedulerViewsTagHelper(),
                    TaskBoardTests.T(new SchedulerViewTagHelper { Type = "day" }, TaskBoardTests.T(new SchedulerViewEditableSettingsTagHelper { Enabled = false }))));

            // With Enabled false, the editable setting collapses to the literal false instead of
            // an object.
            Assert.Contains("\"views\":[{\"type\":\"day\",\"editable\":false}]", html);
        }

        [Fact]
        public void Messages_write_only_the_texts_that_are_set()
        {
            // Only texts that were set appear, each under its nested group, such as
            // moreEventsPopover and recurrenceEditor.summary.
            var html = NewBuilder()
                .Messages(m => m.Today("Heute").MoreEventsPopover(p => p.NoEvents("Nichts")).RecurrenceEditor(r => r.Summary(s => s.Until("bis"))))
                .ToHtmlString();

            Assert.Contains("\"messages\":{\"today\":\"Heute\",\"moreEventsPopover\":{\"noEvents\":\"Nichts\"},\"recurrenceEditor\":{\"summary\":{\"until\":\"bis\"}}}", html);
            // With no message set, no messages key is written at all.
            Assert.DoesNotContain("messages", NewBuilder().ToHtmlString());
        }
    }
}
