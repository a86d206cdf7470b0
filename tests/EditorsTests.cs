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
        public void TextBox_renders_its_input_and_script_with_value_label_and_prefix()
        {
            var html = new TextBoxBuilder<string>(new TextBox<string>(NewViewContext(), initializer, urlGenerator))
                .Name("title").Value("Hi").Placeholder("Title")
                .Label(l => l.Content("Title").Floating(true))
                .PrefixOptions(p => p.Icon("search").Separator(false))
                .Events(e => e.Change("onChange"))
                .ToHtmlString();

            Assert.Equal(
                "<input name=\"title\" id=\"title\" type=\"text\" value=\"Hi\" />" +
                "<script>kendo.syncReady(function(){jQuery(\"#title\").kendoTextBox({\"change\":onChange," +
                "\"label\":{\"content\":\"Title\",\"floating\":true},\"placeholder\":\"Title\",\"value\":\"Hi\"," +
                "\"prefixOptions\":{\"icon\":\"search\",\"separator\":false}});});</script>",
                html);
        }

        [Fact]
        public void Inputs_leave_out_what_was_not_set()
        {
            var viewContext = NewViewContext();

            Assert.Equal("{}", Options(new TextBoxBuilder<string>(new TextBox<string>(viewContext, initializer, urlGenerator)).Name("a").ToHtmlString(), "TextBox"));
            Assert.Equal("{}", Options(new DatePickerBuilder(new DatePicker(viewContext, initializer, viewContext.ViewData)).Name("b").ToHtmlString(), "DatePicker"));
            Assert.Equal("{}", Options(new DropDownListBuilder(new DropDownList(viewContext, initializer, viewContext.ViewData, urlGenerator)).Name("c").ToHtmlString(), "DropDownList"));
            Assert.Equal("{}", Options(new RatingBuilder(new Rating(viewContext, initializer, urlGenerator)).Name("d").ToHtmlString(), "Rating"));
        }

        [Fact]
        public void NumericTextBox_writes_its_value_range_and_format()
        {
            var viewContext = NewViewContext();
            var html = new NumericTextBoxBuilder<double>(new NumericTextBox<double>(viewContext, initializer, viewContext.ViewData))
                .Name("price").Value(12.5).Min(0).Max(100).Format("c").Decimals(2)
                .ToHtmlString();

            Assert.Contains("value=\"12.5\"", html);
            Assert.Equal("{\"value\":12.5,\"min\":0,\"max\":100,\"format\":\"c\",\"decimals\":2}", Options(html, "NumericTextBox"));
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
        public void DropDownList_bound_to_local_items_sends_the_items_and_the_selected_value()
        {
            var viewContext = NewViewContext();
            var items = new[] { new { Text = "One", Value = "1" }, new { Text = "Two", Value = "2" } };
            var html = new DropDownListBuilder(new DropDownList(viewContext, initializer, viewContext.ViewData, urlGenerator))
                .Name("pick").BindTo(items).DataTextField("Text").DataValueField("Value").OptionLabel("Select...").Value("2")
                .ToHtmlString();

            Assert.StartsWith("<input name=\"pick\" id=\"pick\" value=\"2\" />", html);
            Assert.Equal(
                "{\"dataSource\":[{\"Text\":\"One\",\"Value\":\"1\"},{\"Text\":\"Two\",\"Value\":\"2\"}],\"dataTextField\":\"Text\"," +
                "\"value\":\"2\",\"dataValueField\":\"Value\",\"optionLabel\":\"Select...\"}",
                Options(html, "DropDownList"));
        }

        [Fact]
        public void ComboBox_bound_to_a_remote_source_sends_the_whole_source_with_label_and_suffix()
        {
            var viewContext = NewViewContext();
            var html = new ComboBoxBuilder(new ComboBox(viewContext, initializer, viewContext.ViewData, urlGenerator))
                .Name("employee").DataTextField("Name").DataSource(ds => ds.Read(r => r.Url("/Home/GetData")).ServerFiltering())
                .Label(l => l.Content("Employee")).SuffixOptions(s => s.TemplateId("suffix"))
                .ToHtmlString();

            Assert.Equal(
                "{\"dataSource\":{\"transport\":{\"read\":{\"url\":\"/Home/GetData\"}},\"serverFiltering\":true},\"dataTextField\":\"Name\"," +
                "\"label\":{\"content\":\"Employee\"},\"suffixOptions\":{\"template\":jQuery('#suffix').html()}}",
                Options(html, "ComboBox"));
        }

        [Fact]
        public void MultiSelect_writes_its_values_and_tag_mode_and_a_switched_off_animation_as_false()
        {
            var viewContext = NewViewContext();
            var html = new MultiSelectBuilder(new MultiSelect(viewContext, initializer, viewContext.ViewData, urlGenerator, ""))
                .Name("tags").BindTo(new[] { "a", "b" }).Value(new[] { "a" }).TagMode(MultiSelectTagMode.Single).Animation(false)
                .ToHtmlString();

            Assert.Equal("{\"dataSource\":[\"a\",\"b\"],\"animation\":false,\"value\":[\"a\"],\"tagMode\":\"single\"}", Options(html, "MultiSelect"));
        }

        [Fact]
        public void A_posted_value_wins_over_the_set_value_and_a_field_with_errors_is_marked()
        {
            var viewContext = NewViewContext();
            viewContext.ViewData.ModelState.SetModelValue("city", "Paris", "Paris");
            viewContext.ViewData.ModelState.AddModelError("city", "Unknown city");

            var html = new TextBoxBuilder<string>(new TextBox<string>(viewContext, initializer, urlGenerator))
                .Name("city").Value("Rome")
                .ToHtmlString();

            Assert.StartsWith("<input name=\"city\" id=\"city\" type=\"text\" value=\"Paris\" class=\"input-validation-error\" />", html);
            Assert.Contains("\"value\":\"Paris\"", html);
        }

        [Fact]
        public void Prefix_template_id_wins_over_handler_and_inline_template()
        {
            var settings = new PrefixOptionsSettings { Template = "<i/>", TemplateHandler = "tpl", TemplateId = "prefix" };
            var json = settings.ToJson();

            Assert.Equal("jQuery('#prefix').html()", ((ClientHandlerDescriptor)json["template"]).HandlerName);

            settings.TemplateId = null;
            Assert.Equal("tpl", ((ClientHandlerDescriptor)settings.ToJson()["template"]).HandlerName);
        }

        [Fact]
        public void Virtualization_and_checkboxes_switched_on_alone_serialize_as_true()
        {
            Assert.Equal(true, new VirtualSettings { Enable = true }.Serialize());
            var options = new VirtualSettings { Enable = true, ItemHeight = 26 }.Serialize();
            Assert.Equal(26, ((System.Collections.Generic.IDictionary<string, object>)options)["itemHeight"]);

            Assert.Equal(true, new DropDownTreeCheckboxesSettings { Enabled = true }.Serialize());
            Assert.Null(new DropDownTreeCheckboxesSettings().Serialize());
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
