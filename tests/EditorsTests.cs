/*
 * Tests how the widget builders for editors, pickers, forms, uploads, sliders and color tools
 * render their output, using helpers obtained through the shared ProgramFactory fixture. Each test
 * builds a widget through Kendo(), renders it with ToHtmlString, and checks the element markup and
 * the options object passed to the jQuery initializer. Options cuts that object out of the
 * rendered script so it can be compared as one exact string. The expected strings fix both which
 * keys appear and their order, so options the test never set must not appear.
 */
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
        /// <summary>
        /// xUnit creates this fixture once and shares it across every test in the class, so it
        /// holds no per-test state.
        /// </summary>
        private readonly ProgramFactory factory;

        public EditorsTests(ProgramFactory factory)
        {
            this.factory = factory;
        }

        /// <summary>
        /// Each call asks ProgramFactory.HtmlHelper for a helper bound to the fixture and returns
        /// its Kendo() entry point, so every widget is built through the program's registered
        /// services.
        /// </summary>
        private WidgetFactory Kendo()
        {
            return ProgramFactory.HtmlHelper(factory).Kendo();
        }

        /// <summary>
        /// Returns the text between the initializer's opening parenthesis and the last
        /// ");});&lt;/script&gt;" in the html, which is the serialized options object. If the call
        /// is missing, the assertion fails with the whole html as its message. If the closing
        /// sequence is missing, Substring throws because the computed length is negative.
        /// </summary>
        private static string Options(string html, string widget)
        {
            var start = html.IndexOf(".kendo" + widget + "(", StringComparison.Ordinal);
            Assert.True(start >= 0, html);
            // Skips ".kendo" (6 characters), the widget name and "(" (1 character). For "Rating",
            // the search text ".kendoRating(" has 13 characters, so start lands on the first
            // character of the options.
            start += widget.Length + 7;
            return html.Substring(start, html.LastIndexOf(");});</script>", StringComparison.Ordinal) - start);
        }

        [Fact]
        public void Inputs_leave_out_what_was_not_set()
        {

            // Widgets with only a name produce an empty options object, so unset settings write no
            // keys at all, not even nulls.
            Assert.Equal("{}", Options(Kendo().DatePicker().Name("b").ToHtmlString(), "DatePicker"));
            Assert.Equal("{}", Options(Kendo().Rating().Name("d").ToHtmlString(), "Rating"));
        }

        [Fact]
        public void DatePicker_writes_the_value_in_its_format_and_the_range_as_dates()
        {
            // The value is rendered twice: once in the input's value attribute, using the Format
            // pattern, and once in the script as a JavaScript Date.
            var html = Kendo().DatePicker()
                .Name("born").Value(new DateTime(2020, 5, 17)).Min(new DateTime(2000, 1, 1)).Max(new DateTime(2030, 12, 31))
                .Format("yyyy-MM-dd").Start(CalendarView.Year)
                .ToHtmlString();

            // The value attribute uses Format("yyyy-MM-dd"), which gives 2020-05-17 rather than
            // the current culture's date format.
            Assert.StartsWith("<input name=\"born\" id=\"born\" type=\"text\" value=\"2020-05-17\" />", html);
            // JavaScript Date months start at zero. May 17 becomes new Date(2020,4,17,...), and
            // December 31 becomes new Date(2030,11,31,...). CalendarView.Year is written as the
            // lowercase string "year".
            Assert.Equal(
                "{\"value\":new Date(2020,4,17,0,0,0,0),\"min\":new Date(2000,0,1,0,0,0,0),\"max\":new Date(2030,11,31,0,0,0,0)," +
                "\"format\":\"yyyy-MM-dd\",\"start\":\"year\"}",
                Options(html, "DatePicker"));
        }

        [Fact]
        public void TimePicker_takes_a_time_of_day_and_an_interval()
        {
            // The TimeSpan value is formatted with Format("HH:mm"), so 9 hours 30 minutes renders
            // as "09:30".
            var html = Kendo().TimePicker()
                .Name("at").Value(new TimeSpan(9, 30, 0)).Interval(15).Format("HH:mm")
                .ToHtmlString();

            Assert.Contains("value=\"09:30\"", html);
            Assert.Contains("\"interval\":15", html);
        }

        [Fact]
        public void Picker_messages_join_the_date_input_messages_under_one_key()
        {
            // DateInputMessages is written inside the messages object under a "dateInput" key,
            // rather than as a separate top-level key.
            Assert.Equal("{\"messages\":{\"weekColumnHeader\":\"Wk\",\"dateInput\":{\"year\":\"Y\"}}}",
                Options(Kendo().DatePicker().Name("d").Messages(m => m.WeekColumnHeader("Wk")).DateInputMessages(m => m.Year("Y")).ToHtmlString(), "DatePicker"));
            Assert.Equal("{\"messages\":{\"weekColumnHeader\":\"Wk\"}}",
                Options(Kendo().DateTimePicker().Name("dt").Messages(m => m.WeekColumnHeader("Wk")).ToHtmlString(), "DateTimePicker"));
            // The key order now, cancel, set comes from the builder's serialization, not from the
            // order of the calls.
            Assert.Equal("{\"messages\":{\"now\":\"Jetzt\",\"cancel\":\"Nein\",\"set\":\"OK\"}}",
                Options(Kendo().TimePicker().Name("t").Messages(m => m.Now("Jetzt").Cancel("Nein").Set("OK")).ToHtmlString(), "TimePicker"));
        }

        [Fact]
        public void Picker_popups_write_their_placement()
        {
            // The three picker types share one popup serialization, so identical calls must give
            // identical JSON.
            const string popup = "{\"popup\":{\"appendTo\":\"#box\",\"origin\":\"top left\",\"position\":\"bottom\"}}";
            Assert.Equal(popup, Options(Kendo().DatePicker().Name("d").Popup(p => p.AppendTo("#box").Origin("top left").Position("bottom")).ToHtmlString(), "DatePicker"));
            Assert.Equal(popup, Options(Kendo().DateTimePicker().Name("dt").Popup(p => p.AppendTo("#box").Origin("top left").Position("bottom")).ToHtmlString(), "DateTimePicker"));
            Assert.Equal(popup, Options(Kendo().TimePicker().Name("t").Popup(p => p.AppendTo("#box").Origin("top left").Position("bottom")).ToHtmlString(), "TimePicker"));
        }

        [Fact]
        public void Form_with_items_and_validation_summary_through_the_program_services()
        {
            // Form<object> has no model properties to read, so only the explicitly configured
            // items are serialized.
            var html = Kendo().Form<object>()
                .Name("profile")
                .Items(items =>
                {
                    items.Add().Field("Name").Label("Your name");
                    // A group item gets "type":"group", and its nested items are serialized as an
                    // inner array. Editor(e => e.NumericTextBox().Min(0)) becomes the editor name
                    // plus an editorOptions object holding only min.
                    items.AddGroup().Label("Details").Layout("grid").Items(group => group.Add().Field("Age").Editor(e => e.NumericTextBox().Min(0)));
                })
                .ValidationSummary(true)
                .ToHtmlString();

            // The form element itself is empty. Its fields are built on the client from the items
            // array in the script.
            Assert.StartsWith("<form data-role=\"form\" id=\"profile\"></form>", html);
            Assert.Equal(
                "{\"items\":[{\"field\":\"Name\",\"label\":{\"text\":\"Your name\"}},{\"type\":\"group\",\"label\":{\"text\":\"Details\"},\"layout\":\"grid\"," +
                "\"items\":[{\"field\":\"Age\",\"editor\":\"NumericTextBox\",\"editorOptions\":{\"min\":0}}]}],\"validationSummary\":true}",
                Options(html, "Form"));
        }

        [Fact]
        public void Form_validation_summary_switched_off_is_false()
        {
            // With Enabled set to false, Serialize returns the bare value false and ignores
            // Container. With nothing set, it returns null, so no validationSummary key is
            // written.
            Assert.Equal(false, new FormValidationSummarySettings { Enabled = false, Container = "#summary" }.Serialize());
            Assert.Null(new FormValidationSummarySettings().Serialize());
        }

        [Fact]
        public void Wizard_writes_its_steps_with_their_buttons()
        {
            var html = Kendo().Wizard()
                .Name("signup")
                .Steps(steps =>
                {
                    // The first step sets no buttons, so its JSON has only title and content.
                    steps.Add().Title("Account").Content("first");
                    steps.Add().Title("Done").Buttons(b => b.Add().Name("done").Text("Finish").Primary(true));
                })
                .ToHtmlString();

            Assert.StartsWith("<div id=\"signup\"></div>", html);
            Assert.Equal(
                "{\"steps\":[{\"title\":\"Account\",\"content\":\"first\"},{\"title\":\"Done\",\"buttons\":[{\"name\":\"done\",\"text\":\"Finish\",\"primary\":true}]}]}",
                Options(html, "Wizard"));
        }

        [Fact]
        public void Upload_writes_its_async_validation_and_initial_files()
        {
            // Event handlers are written first in the options, with the handler name unquoted
            // ("select":onSelect), ahead of the other settings.
            var html = Kendo().Upload().Name("files").Multiple(false).DropZone("#zone")
                .Async(a => a.SaveUrl("/Home/Save").RemoveUrl("/Home/Remove").AutoUpload(false))
                .Validation(v => v.AllowedExtensions(new[] { ".pdf" }).MaxFileSize(1000))
                .Files(f => f.Add().Name("a.pdf").Size(10).Extension(".pdf"))
                .Events(e => e.Select("onSelect"))
                .ToHtmlString();

            Assert.StartsWith("<input type=\"file\" name=\"files\" id=\"files\" />", html);
            // The file entry is written as name, extension, size, even though the calls set Size
            // before Extension. The builder fixes the key order.
            Assert.Equal(
                "{\"select\":onSelect,\"multiple\":false,\"dropZone\":\"#zone\",\"async\":{\"saveUrl\":\"/Home/Save\",\"removeUrl\":\"/Home/Remove\",\"autoUpload\":false}," +
                "\"validation\":{\"allowedExtensions\":[\".pdf\"],\"maxFileSize\":1000},\"files\":[{\"name\":\"a.pdf\",\"extension\":\".pdf\",\"size\":10}]}",
                Options(html, "Upload"));
        }

        [Fact]
        public void RadioGroup_and_CheckBoxGroup_send_their_items_and_value()
        {
            // For the radio group, the Change handler comes first, then labelPosition, layout and
            // value, then items. Enums are written as lowercase strings.
            var radios = Kendo().RadioGroup().Name("size").Value("m").Layout(RadioGroupLayout.Horizontal).LabelPosition(RadioGroupLabelPosition.Before)
                .Items(i => { i.Add().Label("Small").Value("s"); i.Add().Label("Medium").Value("m").Enabled(false); })
                .Events(e => e.Change("onChange"))
                .ToHtmlString();
            var boxes = Kendo().CheckBoxGroup().Name("days").Value(new[] { "mo" })
                .Items(i => { i.Add().Label("Monday").Value("mo"); i.Add().Label("Tuesday").Value("tu"); })
                .ToHtmlString();

            Assert.StartsWith("<ul data-role=\"radiogroup\" id=\"size\" name=\"size\"></ul>", radios);
            // The disabled item writes "enabled":false before its label and value. The enabled
            // item omits "enabled" altogether.
            Assert.Equal(
                "{\"change\":onChange,\"labelPosition\":\"before\",\"layout\":\"horizontal\",\"value\":\"m\"," +
                "\"items\":[{\"label\":\"Small\",\"value\":\"s\"},{\"enabled\":false,\"label\":\"Medium\",\"value\":\"m\"}]}",
                Options(radios, "RadioGroup"));
            // An array value serializes as a JSON array, here ["mo"], and the element is a ul just
            // like the radio group's.
            Assert.StartsWith("<ul data-role=\"checkboxgroup\" id=\"days\" name=\"days\"></ul>", boxes);
            Assert.Equal("{\"value\":[\"mo\"],\"items\":[{\"label\":\"Monday\",\"value\":\"mo\"},{\"label\":\"Tuesday\",\"value\":\"tu\"}]}", Options(boxes, "CheckBoxGroup"));
        }

        [Fact]
        public void CheckBox_and_RadioButton_write_their_state_and_label()
        {
            var box = Kendo().CheckBox().Name("agree").Checked(true).Label("I agree").Events(e => e.Change("onChange")).ToHtmlString();
            var radio = Kendo().RadioButton().Name("engine").Label("Diesel").Value("diesel").Checked(true).ToHtmlString();

            // The hidden input with value "false" follows the checkbox under the same name, so the
            // form posts a value even when the box is left unchecked.
            Assert.StartsWith("<input id=\"agree\" value=\"true\" type=\"checkbox\" name=\"agree\" data-role=\"checkbox\"></input><input type=\"hidden\" name=\"agree\" value=\"false\"></input>", box);
            Assert.Equal("{\"change\":onChange,\"checked\":true,\"label\":\"I agree\"}", Options(box, "CheckBox"));
            // The radio button's id joins its name and value with an underscore, "engine" plus
            // "diesel" giving engine_diesel, so buttons sharing one name still get distinct ids.
            Assert.StartsWith("<input name=\"engine\" id=\"engine_diesel\" type=\"radio\" />", radio);
            Assert.Equal("{\"checked\":true,\"label\":\"Diesel\",\"value\":\"diesel\"}", Options(radio, "RadioButton"));
        }

        [Fact]
        public void Color_widgets_write_value_palette_and_tools()
        {
            var picker = Kendo().ColorPicker().Name("color").Value("#ff0000").Opacity(true).TileSize(20).View(ColorPickerView.Palette)
                .Palette(ColorPickerPalette.WebSafe).ToolIcon(t => t.Name("brush")).Events(e => e.Change("onChange")).ToHtmlString();

            Assert.StartsWith("<input name=\"color\" id=\"color\" value=\"#ff0000\" />", picker);
            // ToolIcon becomes a nested object, and ColorPickerPalette.WebSafe is written as
            // "websafe" after the other settings.
            Assert.Equal(
                "{\"change\":onChange,\"value\":\"#ff0000\",\"opacity\":true,\"tileSize\":20,\"view\":\"palette\",\"toolIcon\":{\"name\":\"brush\"},\"palette\":\"websafe\"}",
                Options(picker, "ColorPicker"));
            // The flat picker renders a div rather than an input.
            Assert.StartsWith("<div", Kendo().FlatColorPicker().Name("flat").ToHtmlString());
            Assert.Equal("{\"value\":\"#00ff00\",\"preview\":false}", Options(Kendo().FlatColorPicker().Name("flat").Value("#00ff00").Preview(false).ToHtmlString(), "FlatColorPicker"));
            // A string-array palette is written as a JSON array, with value and columns placed
            // before it.
            Assert.Equal(
                "{\"value\":\"#000\",\"columns\":2,\"palette\":[\"#000\",\"#fff\"]}",
                Options(Kendo().ColorPalette().Name("pal").Palette(new[] { "#000", "#fff" }).Columns(2).Value("#000").ToHtmlString(), "ColorPalette"));
            Assert.Equal(
                "{\"opacity\":true,\"value\":\"#123456\",\"format\":\"rgb\"}",
                Options(Kendo().ColorGradient().Name("grad").Value("#123456").Opacity(true).Format(ColorGradientFormat.Rgb).ToHtmlString(), "ColorGradient"));
        }

        [Fact]
        public void Sliders_write_range_steps_and_a_default_large_step()
        {
            // Slider sets no LargeStep, yet the expected options below still contain "largeStep":5
            // for this 0 to 10 range.
            var slider = Kendo().Slider().Name("vol").Min(0).Max(10).Value(3).ShowButtons(false).Events(e => e.Slide("onSlide")).ToHtmlString();
            // Values(2, 8) becomes selectionStart and selectionEnd in the options, and also fills
            // two inputs indexed range[0] and range[1].
            var range = Kendo().RangeSlider().Name("range").Min(0).Max(10).SmallStep(1).Values(2, 8).Tooltip(t => t.Format("{0:n0}")).ToHtmlString();

            Assert.StartsWith("<input type=\"range\" name=\"vol\" id=\"vol\" min=\"0\" max=\"10\" value=\"3\" />", slider);
            Assert.Equal("{\"slide\":onSlide,\"value\":3,\"min\":0,\"max\":10,\"largeStep\":5,\"showButtons\":false}", Options(slider, "Slider"));
            // The expected text keeps the space in "name =" exactly as the builder writes it.
            Assert.Contains("name =\"range[0]\" value=\"2\" />", range);
            // The tooltip object always lists enabled and template, written as null when unset,
            // next to the format that was set.
            Assert.Equal(
                "{\"min\":0,\"max\":10,\"smallStep\":1,\"largeStep\":5,\"selectionStart\":2,\"selectionEnd\":8,\"tooltip\":{\"enabled\":null,\"format\":\"{0:n0}\",\"template\":null}}",
                Options(range, "RangeSlider"));
        }

        [Fact]
        public void Date_widgets_write_their_values_and_ranges_as_dates()
        {
            // February 3 becomes new Date(2024,1,3,...) because JavaScript months start at zero.
            // January 1 becomes month 0.
            Assert.Equal(
                "{\"value\":new Date(2024,1,3,0,0,0,0),\"min\":new Date(2000,0,1,0,0,0,0),\"max\":new Date(2030,0,1,0,0,0,0),\"format\":\"dd/MM/yyyy\"}",
                Options(Kendo().DateInput().Name("d").Value(new DateTime(2024, 2, 3)).Format("dd/MM/yyyy").Min(new DateTime(2000, 1, 1)).Max(new DateTime(2030, 1, 1)).ToHtmlString(), "DateInput"));
            // The time of day carries into the Date, so 10:30 becomes hours 10 and minutes 30.
            // TimeFormat and Interval follow the dates.
            Assert.Equal(
                "{\"value\":new Date(2024,1,3,10,30,0,0),\"min\":new Date(2024,0,1,0,0,0,0),\"timeFormat\":\"HH:mm\",\"interval\":30}",
                Options(Kendo().DateTimePicker().Name("at").Value(new DateTime(2024, 2, 3, 10, 30, 0)).Min(new DateTime(2024, 1, 1)).Interval(30).TimeFormat("HH:mm").ToHtmlString(), "DateTimePicker"));
            // Range start and end are nested under "range" as Dates. March 1 to 5 become month 2.
            // The range is written after min and labels, whatever order the calls used.
            Assert.Equal(
                "{\"min\":new Date(2024,0,1,0,0,0,0),\"labels\":false,\"range\":{\"start\":new Date(2024,2,1,0,0,0,0),\"end\":new Date(2024,2,5,0,0,0,0)}}",
                Options(Kendo().DateRangePicker().Name("stay").Range(r => r.Start(new DateTime(2024, 3, 1)).End(new DateTime(2024, 3, 5))).Min(new DateTime(2024, 1, 1)).Labels(false).ToHtmlString(), "DateRangePicker"));
            Assert.Equal(
                "{\"value\":new Date(2024,4,6,0,0,0,0),\"max\":new Date(2024,11,31,0,0,0,0),\"weekNumber\":true}",
                Options(Kendo().Calendar().Name("cal").Value(new DateTime(2024, 5, 6)).Max(new DateTime(2024, 12, 31)).WeekNumber(true).ToHtmlString(), "Calendar"));
            Assert.Equal(
                "{\"value\":new Date(2024,4,6,0,0,0,0),\"views\":2}",
                Options(Kendo().MultiViewCalendar().Name("mvc").Views(2).Value(new DateTime(2024, 5, 6)).ToHtmlString(), "MultiViewCalendar"));
            // Columns are written as an array of name objects in call order, hours then minutes.
            // The numeric value is passed through as given.
            Assert.Equal(
                "{\"value\":3600000,\"columns\":[{\"name\":\"hours\"},{\"name\":\"minutes\"}]}",
                Options(Kendo().TimeDurationPicker().Name("dur").Columns(c => { c.Hours(); c.Minutes(); }).Value(3600000).ToHtmlString(), "TimeDurationPicker"));
        }

        [Fact]
        public void Signature_Captcha_and_Rating_write_their_options()
        {
            // Keys come out as color, height, width, the reverse of the call order.
            Assert.Equal("{\"color\":\"#000\",\"height\":100,\"width\":300}", Options(Kendo().Signature().Name("sig").Width(300).Height(100).Color("#000").ToHtmlString(), "Signature"));
            Assert.Equal(
                "{\"captchaImage\":\"/img\",\"captchaId\":\"1\",\"handler\":\"/Captcha/New\",\"validationHandler\":\"/Captcha/Validate\"}",
                Options(Kendo().Captcha().Name("cap").CaptchaImage("/img").CaptchaId("1").Handler("/Captcha/New").ValidationHandler("/Captcha/Validate").ToHtmlString(), "Captcha"));
            // Precision is a plain string passed through unchanged.
            Assert.Equal("{\"value\":3,\"min\":1,\"max\":5,\"precision\":\"half\"}", Options(Kendo().Rating().Name("stars").Min(1).Max(5).Value(3).Precision("half").ToHtmlString(), "Rating"));
        }

        [Fact]
        public void Editor_puts_its_value_in_the_textarea_and_the_scheduler_editors_send_theirs()
        {
            // The value goes into the textarea HTML-encoded, so the markup arrives as text rather
            // than as live elements. It does not appear in the options.
            var editor = Kendo().Editor().Name("text").Value("<p>Hi</p>").Placeholder("Write").Resizable(true).ToHtmlString();

            Assert.StartsWith("<textarea name=\"text\" id=\"text\">&lt;p&gt;Hi&lt;/p&gt;</textarea>", editor);
            Assert.Equal("{\"placeholder\":\"Write\",\"resizable\":true}", Options(editor, "Editor"));
            // For the recurrence editor, the start Date is written before the value, and January 1
            // becomes month 0.
            Assert.Equal(
                "{\"start\":new Date(2024,0,1,0,0,0,0),\"value\":\"FREQ=DAILY\"}",
                Options(Kendo().RecurrenceEditor().Name("rule").Value("FREQ=DAILY").Start(new DateTime(2024, 1, 1)).ToHtmlString(), "RecurrenceEditor"));
            Assert.Equal("{\"value\":\"Europe/Paris\"}", Options(Kendo().TimezoneEditor().Name("tz").Value("Europe/Paris").ToHtmlString(), "TimezoneEditor"));
        }

        [Fact]
        public void DateRangePicker_month_templates_join_the_month_settings_and_an_id_wins_over_markup()
        {
            // Month and MonthTemplate write into one "month" object. Content comes from the
            // template's ContentId, the Empty text comes from Month, and WeekNumber comes from the
            // template.
            var html = Kendo().DateRangePicker().Name("stay")
                .Month(m => m.Content("<b>#= data.value #</b>").Empty("-"))
                .MonthTemplate(t => t.Content("<i/>").ContentId("cell").WeekNumber("W"))
                .ToHtmlString();

            // When a ContentId is set, content becomes the unquoted expression
            // jQuery('#cell').html(), which reads the template from the page. Both inline contents
            // are dropped.
            Assert.Equal("{\"month\":{\"content\":jQuery('#cell').html(),\"empty\":\"-\",\"weekNumber\":\"W\"}}", Options(html, "DateRangePicker"));
        }

        [Fact]
        public void MultiViewCalendar_month_templates_take_an_id_markup_or_handler()
        {
            // WeekNumberHandler writes weekNumber as an unquoted function name rather than a
            // template string.
            var html = Kendo().MultiViewCalendar().Name("mvc")
                .MonthTemplate(t => t.ContentId("cell").Empty("-").WeekNumberHandler("weekTemplate"))
                .ToHtmlString();

            Assert.Equal("{\"month\":{\"content\":jQuery('#cell').html(),\"empty\":\"-\",\"weekNumber\":weekTemplate}}", Options(html, "MultiViewCalendar"));
        }

        [Fact]
        public void Editor_color_tools_send_their_palette_as_colors_or_by_name()
        {
            // Clear() removes the Editor's default tools, so only the two color tools are written.
            // On BackColor the later Palette(WebSafe) call replaces the string-array palette.
            var html = Kendo().Editor().Name("text")
                .Tools(t => t.Clear().ForeColor(c => c.Palette(new[] { "#000", "#f00" }).Columns(2)).BackColor(c => c.Palette(new[] { "#fff" }).Palette(ColorPickerPalette.WebSafe)))
                .ToHtmlString();

            // A named palette is written as a string ("websafe"), an explicit one as an array.
            // Columns is written only for the tool that set it.
            Assert.Equal(
                "{\"tools\":[{\"name\":\"foreColor\",\"palette\":[\"#000\",\"#f00\"],\"columns\":2},{\"name\":\"backColor\",\"palette\":\"websafe\"}]}",
                Options(html, "Editor"));
        }

        [Fact]
        public void AI_commands_write_their_prompt_as_a_handler_nested_items_and_icon_settings_over_the_icon_name()
        {
            // Commands are collected straight into a list, without rendering a widget, so each
            // settings object is serialized on its own.
            var commands = new System.Collections.Generic.List<EditorAICommandSettings>();
            // IconSettings replaces the "pen" icon name with an object holding name and variant.
            // The nested item keeps its plain icon string.
            new EditorAICommandSettingsFactory(commands).Add().Id("tone").Text("Tone").Icon("pen")
                .IconSettings(i => i.Name("sparkles").Variant("solid"))
                .Items(items => items.Add().Id("formal").Text("Formal").Prompt("formalPrompt").Icon("pen"));

            // Prompt is written unquoted as a handler name, "prompt":formalPrompt. Each command is
            // serialized to a dictionary first, then the list goes through the JavaScript
            // serializer, which writes the handler without quotes.
            Assert.Equal(
                "[{\"id\":\"tone\",\"text\":\"Tone\",\"icon\":{\"name\":\"sparkles\",\"variant\":\"solid\"}," +
                "\"items\":[{\"id\":\"formal\",\"text\":\"Formal\",\"prompt\":formalPrompt,\"icon\":\"pen\"}]}]",
                new Kendo.Mvc.Serialization.DefaultJavaScriptSerializer().Serialize(commands.ConvertAll(c => c.Serialize())));
        }

        [Fact]
        public void RecurrenceEditor_messages_send_the_summary_texts_that_differ_from_their_defaults()
        {
            // Both summary texts are set, but only On appears in the output.
            var html = Kendo().RecurrenceEditor().Name("rule")
                .Messages(m => m.Summary(s => s.On("am").Until("until")))
                .ToHtmlString();

            // Until("until") is left out of the JSON, so the test holds that summary texts equal
            // to their defaults are not sent.
            Assert.Equal("{\"messages\":{\"summary\":{\"on\":\"am\"}}}", Options(html, "RecurrenceEditor"));
        }
    }
}
