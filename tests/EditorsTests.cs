using System;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The editors, pickers and forms family: each widget's builder renders its element and its
    /// initialization script with the settings set, and nothing for the settings left alone.
    /// </summary>
    public class EditorsTests : IClassFixture<ProgramFactory>
    {
        private readonly ProgramFactory factory;
        private readonly JavaScriptInitializer initializer = new JavaScriptInitializer();
        private readonly UrlGenerator urlGenerator = new UrlGenerator();

        public EditorsTests(ProgramFactory factory)
        {
            this.factory = factory;
        }

        private static ViewContext NewViewContext()
        {
            return new ViewContext
            {
                HttpContext = new DefaultHttpContext(),
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        private static string Options(string html, string widget)
        {
            var start = html.IndexOf(".kendo" + widget + "(", StringComparison.Ordinal);
            Assert.True(start >= 0, html);
            start += widget.Length + 7;
            return html.Substring(start, html.LastIndexOf(");});</script>", StringComparison.Ordinal) - start);
        }

        [Fact]
        public void Inputs_leave_out_what_was_not_set()
        {
            var viewContext = NewViewContext();

            Assert.Equal("{}", Options(new DatePickerBuilder(new DatePicker(viewContext, initializer, viewContext.ViewData)).Name("b").ToHtmlString(), "DatePicker"));
            Assert.Equal("{}", Options(new RatingBuilder(new Rating(viewContext, initializer, urlGenerator)).Name("d").ToHtmlString(), "Rating"));
        }

        [Fact]
        public void DatePicker_writes_the_value_in_its_format_and_the_range_as_dates()
        {
            var viewContext = NewViewContext();
            var html = new DatePickerBuilder(new DatePicker(viewContext, initializer, viewContext.ViewData))
                .Name("born").Value(new DateTime(2020, 5, 17)).Min(new DateTime(2000, 1, 1)).Max(new DateTime(2030, 12, 31))
                .Format("yyyy-MM-dd").Start(CalendarView.Year)
                .ToHtmlString();

            Assert.StartsWith("<input name=\"born\" id=\"born\" type=\"text\" value=\"2020-05-17\" />", html);
            Assert.Equal(
                "{\"value\":new Date(2020,4,17,0,0,0,0),\"min\":new Date(2000,0,1,0,0,0,0),\"max\":new Date(2030,11,31,0,0,0,0)," +
                "\"format\":\"yyyy-MM-dd\",\"start\":\"year\"}",
                Options(html, "DatePicker"));
        }

        [Fact]
        public void TimePicker_takes_a_time_of_day_and_an_interval()
        {
            var viewContext = NewViewContext();
            var html = new TimePickerBuilder(new TimePicker(viewContext, initializer, viewContext.ViewData))
                .Name("at").Value(new TimeSpan(9, 30, 0)).Interval(15).Format("HH:mm")
                .ToHtmlString();

            Assert.Contains("value=\"09:30\"", html);
            Assert.Contains("\"interval\":15", html);
        }

        [Fact]
        public void Form_with_items_and_validation_summary_through_the_program_services()
        {
            using var scope = factory.Services.CreateScope();
            var viewContext = NewViewContext();
            viewContext.HttpContext.RequestServices = scope.ServiceProvider;
            new HttpContextAccessor().HttpContext = viewContext.HttpContext;
            try
            {
                var html = new FormBuilder<object>(new Form<object>(viewContext, initializer, urlGenerator))
                    .Name("profile")
                    .Items(items =>
                    {
                        items.Add().Field("Name").Label("Your name");
                        items.AddGroup().Label("Details").Layout("grid").Items(group => group.Add().Field("Age").Editor(e => e.NumericTextBox().Min(0)));
                    })
                    .ValidationSummary(true)
                    .ToHtmlString();

                Assert.StartsWith("<form data-role=\"form\" id=\"profile\"></form>", html);
                Assert.Equal(
                    "{\"items\":[{\"field\":\"Name\",\"label\":{\"text\":\"Your name\"}},{\"type\":\"group\",\"label\":{\"text\":\"Details\"},\"layout\":\"grid\"," +
                    "\"items\":[{\"field\":\"Age\",\"editor\":\"NumericTextBox\",\"editorOptions\":{\"min\":0}}]}],\"validationSummary\":true}",
                    Options(html, "Form"));
            }
            finally
            {
                new HttpContextAccessor().HttpContext = null;
            }
        }

        [Fact]
        public void Form_validation_summary_switched_off_is_false()
        {
            Assert.Equal(false, new FormValidationSummarySettings { Enabled = false, Container = "#summary" }.Serialize());
            Assert.Null(new FormValidationSummarySettings().Serialize());
        }

        [Fact]
        public void Wizard_writes_its_steps_with_their_buttons()
        {
            var html = new WizardBuilder(new Wizard(NewViewContext(), initializer, urlGenerator))
                .Name("signup")
                .Steps(steps =>
                {
                    steps.Add().Title("Account").Content("first");
                    steps.Add().Title("Done").Buttons(b => b.Add().Name("done").Text("Finish").Primary(true));
                })
                .ToHtmlString();

            Assert.StartsWith("<div id=\"signup\"></div>", html);
            Assert.Equal(
                "{\"steps\":[{\"title\":\"Account\",\"content\":\"first\"},{\"title\":\"Done\",\"buttons\":[{\"name\":\"done\",\"text\":\"Finish\",\"primary\":true}]}]}",
                Options(html, "Wizard"));
        }
    }
}
