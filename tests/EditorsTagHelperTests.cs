/*
 * Runs the editors' tag helpers outside of Razor and checks the HTML they write, often against
 * what the matching HTML helper writes for the same options. NewViewContext supplies a ViewContext
 * that can resolve the Kendo services. Render drives one parent with a flat list of children by
 * hand. Tag builds a tree of TagHelperRunner nodes whose Run renders deeper nesting. Tests whose
 * output holds several editors share one ViewContext and one KendoHtmlGenerator across all of
 * them. Some tests check fragments, while most compare the whole element and initialization
 * script.
 */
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
    public class EditorsTagHelperTests : IClassFixture<ProgramFactory>
    {
        /// <summary>
        /// The class fixture xUnit injects, shared by every test in this class; it supplies the
        /// HtmlHelper that renders the expected output.
        /// </summary>
        private readonly ProgramFactory program;

        public EditorsTagHelperTests(ProgramFactory program)
        {
            this.program = program;
        }

        /// <summary>
        /// Builds a minimal ViewContext whose HttpContext resolves the services KendoServices
        /// lists, with no model metadata and an empty model state.
        /// </summary>
        private static ViewContext NewViewContext()
        {
            IServiceCollection services = new ServiceCollection();
            // Each descriptor is added as it is, so lifetimes and implementations are those that
            // KendoServices declares.
            foreach (var service in KendoServices.GetServices())
            {
                services.Add(service);
            }

            var httpContext = new DefaultHttpContext { RequestServices = services.BuildServiceProvider() };
            // HttpContextAccessor keeps the context in an async-local slot shared by every
            // instance. Setting it through this throwaway accessor makes the context visible to
            // accessors used later in the same async flow.
            new HttpContextAccessor().HttpContext = httpContext;
            // With an EmptyModelMetadataProvider and an empty ModelStateDictionary, no model value
            // or validation state feeds the helpers; only the properties each test sets do.
            return new ViewContext
            {
                HttpContext = httpContext,
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        /// <summary>
        /// Each child gets empty child content of its own, so only one level of nesting works here.
        /// Deeper trees go through Tag and TagHelperRunner.
        /// </summary>
        private static async Task<string> Render(TagHelper parent, string tagName, params TagHelper[] children)
        {
            // This dictionary belongs to the parent's context. Whatever the parent stores in it
            // during Init, or in ProcessAsync before asking for child content, is what each
            // child's copy starts with.
            var items = new Dictionary<object, object>();
            var context = new TagHelperContext(tagName, new TagHelperAttributeList(), items, "parent");
            // Init has to run before ProcessAsync, as it does in Razor, so the parent can set up
            // the items its children read.
            parent.Init(context);
            // The delegate runs the children only when the parent asks for its child content. A
            // parent that never asks renders as if it had no children.
            var output = new TagHelperOutput(tagName, new TagHelperAttributeList(), async (useCached, encoder) =>
            {
                foreach (var child in children)
                {
                    // Each child gets a new dictionary copied from items, so keys a child adds
                    // never reach the parent or its siblings, while objects already stored are
                    // shared by reference.
                    var childContext = new TagHelperContext("child", new TagHelperAttributeList(), new Dictionary<object, object>(items), "child");
                    // The child's own content delegate returns empty content, so a child here
                    // cannot carry grandchildren.
                    var childOutput = new TagHelperOutput("child", new TagHelperAttributeList(), (c, e) => Task.FromResult<TagHelperContent>(new DefaultTagHelperContent()));
                    child.Init(childContext);
                    await child.ProcessAsync(childContext, childOutput);
                }

                // The parent always sees empty child content; the children reach it only through
                // the shared objects in items.
                return new DefaultTagHelperContent();
            });

            await parent.ProcessAsync(context, output);
            using var writer = new StringWriter();
            // By now the parent's ProcessAsync has set the tag name, attributes and content on
            // output. WriteTo serializes them with the default HTML encoder.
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

            // The value attribute follows the Format pattern: 17 May 2020 with yyyy-MM-dd gives
            // 2020-05-17.
            Assert.Contains("value=\"2020-05-17\"", html);
            // The script writes dates as JavaScript Date constructors with zero-based months: May
            // 17 becomes new Date(2020,4,17,...), and January and December become months 0 and 11.
            // CalendarView.Year is written as "year".
            Assert.Contains(
                "kendoDatePicker({\"value\":new Date(2020,4,17,0,0,0,0),\"min\":new Date(2000,0,1,0,0,0,0),\"max\":new Date(2030,11,31,0,0,0,0)," +
                "\"format\":\"yyyy-MM-dd\",\"start\":\"year\"});",
                html);
        }

        [Fact]
        public async Task Rating_tag_with_nothing_set_sends_no_options()
        {
            // Name only gives the element its id. With nothing else set, the widget is initialized
            // with an empty object.
            var html = await Render(new RatingTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "stars" }, "kendo-rating");

            Assert.Contains("kendoRating({});", html);
        }

        [Fact]
        public async Task Rating_label_and_datetimepicker_animation_send_enabled_false()
        {
            // Each settings tag runs as a child of its widget tag. With only Enabled = false set,
            // the whole option collapses to false instead of an object.
            var rating = await Render(new RatingTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "stars" }, "kendo-rating", new RatingLabelSettingsTagHelper { Enabled = false });
            var picker = await Render(new DateTimePickerTagHelper(new KendoHtmlGenerator()) { ViewContext = NewViewContext(), Name = "at" }, "kendo-datetimepicker", new DateTimePickerAnimationSettingsTagHelper { Enabled = false });

            Assert.Contains("kendoRating({\"label\":false});", rating);
            Assert.Contains("kendoDateTimePicker({\"animation\":false});", picker);
        }

        private static TagHelperRunner Tag(TagHelper helper, string tag, params TagHelperRunner[] children)
        {
            // Wraps a helper, its tag name and its child runners into one node, so a nested tag
            // tree can be written as nested calls.
            return new TagHelperRunner { Helper = helper, Tag = tag, Children = children };
        }

        [Fact]
        public async Task Form_tag_with_items_groups_editors_grid_summary_and_smart_paste()
        {
            // One ViewContext and one generator serve the form and every editor tag nested inside
            // it.
            var vc = TagHelperRunner.NewViewContext();
            var g = new KendoHtmlGenerator();
            // The child tags run grid, items, validation summary, messages, smart paste, while the
            // expected keys run submit, items, grid, orientation, messages, validationSummary,
            // smartPaste, so the form fixes the key order.
            var html = await Tag(new FormTagHelper(g) { ViewContext = vc, Name = "profile", OnSubmit = "onSubmit", Orientation = "horizontal" }, "kendo-form",
                Tag(new FormGridSettingsTagHelper { ColsNumber = 2, GutterValue = "10px" }, "grid"),
                Tag(new FormItemsTagHelper(), "form-items",
                    Tag(new FormItemTagHelper { Field = "Name" }, "form-item", Tag(new FormItemLabelSettingsTagHelper { Text = "Your name" }, "item-label")),
                    Tag(new FormItemTagHelper { Field = "Color" }, "form-item", Tag(new ColorPickerTagHelper(g) { ViewContext = vc, Value = "#fff" }, "colorpicker-editor")),
                    Tag(new FormItemTagHelper { Type = "group", Layout = "grid" }, "form-item",
                        Tag(new FormGridSettingsTagHelper { ColsNumber = 2 }, "grid"),
                        Tag(new FormItemsTagHelper(), "form-items",
                            Tag(new FormItemTagHelper { Field = "Born" }, "form-item",
                                Tag(new FormItemColSpansTagHelper(), "col-spans", Tag(new FormItemColSpanTagHelper { Value = 2, MinWidth = 600 }, "col-span")),
                                Tag(new DatePickerTagHelper(g) { ViewContext = vc, Min = new DateTime(2000, 1, 1) }, "datepicker-editor")),
                            Tag(new FormItemTagHelper { Field = "Agree" }, "form-item", Tag(new SwitchTagHelper(g) { ViewContext = vc, Checked = true }, "switch-editor"))))),
                Tag(new FormValidationSummarySettingsTagHelper(), "validation-summary"),
                Tag(new FormMessagesSettingsTagHelper { Submit = "Send" }, "messages"),
                Tag(new FormSmartPasteTagHelper(), "form-smart-paste",
                    Tag(new SmartPasteButtonFormFieldsTagHelper(), "form-fields", Tag(new SmartPasteButtonFormFieldTagHelper { Field = "Name", Description = "full name" }, "form-field")))).Run();

            // An editor tag inside a form item turns into editor plus editorOptions. A group item
            // writes type, layout, grid, items. colSpan writes minWidth before value. ColsNumber
            // becomes cols and GutterValue becomes gutter. The validation summary tag with nothing
            // set becomes true.
            Assert.Equal(
                "<form data-role=\"form\" id=\"profile\"></form><script>kendo.syncReady(function(){jQuery(\"#profile\").kendoForm({\"submit\":onSubmit," +
                "\"items\":[{\"field\":\"Name\",\"label\":{\"text\":\"Your name\"}},{\"field\":\"Color\",\"editor\":\"ColorPicker\",\"editorOptions\":{\"value\":\"#fff\"}}," +
                "{\"type\":\"group\",\"layout\":\"grid\",\"grid\":{\"cols\":2},\"items\":[" +
                "{\"field\":\"Born\",\"editor\":\"DatePicker\",\"editorOptions\":{\"min\":new Date(2000,0,1,0,0,0,0)},\"colSpan\":[{\"minWidth\":600,\"value\":2}]}," +
                "{\"field\":\"Agree\",\"editor\":\"Switch\",\"editorOptions\":{\"checked\":true}}]}]," +
                "\"grid\":{\"cols\":2,\"gutter\":\"10px\"},\"orientation\":\"horizontal\",\"messages\":{\"submit\":\"Send\"},\"validationSummary\":true," +
                "\"smartPaste\":{\"formFields\":[{\"field\":\"Name\",\"description\":\"full name\"}]}});});</script>",
                html);
        }

        [Fact]
        public async Task Wizard_tag_with_steps_buttons_icon_messages_stepper_and_form_validation()
        {
            // The first step has both an Icon = "person" attribute and an icon child tag, and the
            // child tag wins: the step writes {"name":"user"}.
            var html = await Tag(new WizardTagHelper(new KendoHtmlGenerator()) { ViewContext = TagHelperRunner.NewViewContext(), Name = "signup", OnDone = "onDone" }, "kendo-wizard",
                Tag(new WizardStepsTagHelper(), "wizard-steps",
                    Tag(new WizardStepTagHelper { Title = "Account", Icon = "person" }, "wizard-step", Tag(new WizardStepIconSettingsTagHelper { Name = "user" }, "icon")),
                    Tag(new WizardStepTagHelper { Title = "Done" }, "wizard-step",
                        Tag(new WizardStepButtonsTagHelper(), "wizard-step-buttons", Tag(new WizardStepButtonTagHelper { Name = "done", Text = "Finish", Primary = true }, "wizard-step-button")))),
                Tag(new WizardMessagesSettingsTagHelper { Next = "Go" }, "messages"),
                Tag(new WizardStepperSettingsTagHelper { Linear = false }, "stepper"),
                Tag(new WizardValidateFormsSettingsTagHelper { ValidateOnPrevious = true }, "validate-forms")).Run();

            // Keys appear as done, validateForms, messages, stepper, steps, which is not the child
            // tag order. The wizard renders a plain div with no data-role.
            Assert.Equal(
                "<div id=\"signup\"></div><script>kendo.syncReady(function(){jQuery(\"#signup\").kendoWizard({\"done\":onDone,\"validateForms\":{\"validateOnPrevious\":true}," +
                "\"messages\":{\"next\":\"Go\"},\"stepper\":{\"linear\":false},\"steps\":[{\"title\":\"Account\",\"icon\":{\"name\":\"user\"}}," +
                "{\"title\":\"Done\",\"buttons\":[{\"name\":\"done\",\"primary\":true,\"text\":\"Finish\"}]}]});});</script>",
                html);
        }

        [Fact]
        public async Task Wizard_form_validation_is_true_when_only_enabled_and_false_when_disabled()
        {
            // Run(true) sets only Enabled, giving validateForms true. Run(false) also sets
            // ValidateOnPrevious to true, yet the result is a bare false, so the disabled flag
            // outweighs the other settings.
            async Task<string> Run(bool? enabled) => await Tag(new WizardTagHelper(new KendoHtmlGenerator()) { ViewContext = TagHelperRunner.NewViewContext(), Name = "w" }, "kendo-wizard",
                Tag(new WizardValidateFormsSettingsTagHelper { Enabled = enabled, ValidateOnPrevious = enabled == false ? true : null }, "validate-forms")).Run();

            Assert.Contains("kendoWizard({\"validateForms\":true})", await Run(true));
            Assert.Contains("kendoWizard({\"validateForms\":false})", await Run(false));
        }

        [Fact]
        public async Task Upload_tag_with_async_and_files_and_as_a_form_item_editor()
        {
            // The same ViewContext serves the standalone upload and the upload nested in the form
            // below.
            var vc = TagHelperRunner.NewViewContext();
            // Multiple = false is still written, and the async object writes autoUpload before
            // saveUrl, the reverse of the property order.
            var upload = Tag(new UploadTagHelper(new KendoHtmlGenerator()) { ViewContext = vc, Name = "files", Multiple = false, OnSelect = "onSelect" }, "kendo-upload",
                Tag(new UploadAsyncSettingsTagHelper { SaveUrl = "/Home/Save", AutoUpload = false }, "async"),
                Tag(new UploadFilesTagHelper(), "files", Tag(new UploadFileTagHelper { Name = "a.pdf", Size = 10 }, "file")));

            // The upload renders a file input whose id and name both come from Name, followed by
            // its script. Files are listed as objects holding name and size.
            Assert.Equal(
                "<input id=\"files\" name=\"files\" type=\"file\" /><script>kendo.syncReady(function(){jQuery(\"#files\").kendoUpload({\"select\":onSelect,\"multiple\":false," +
                "\"async\":{\"autoUpload\":false,\"saveUrl\":\"/Home/Save\"},\"files\":[{\"name\":\"a.pdf\",\"size\":10}]});});</script>",
                await upload.Run());

            // Nested under a form item, the upload has no Name. It contributes only the editor
            // Upload and editorOptions from its async child, and the form output holds no separate
            // input or script for it.
            var form = await Tag(new FormTagHelper(new KendoHtmlGenerator()) { ViewContext = vc, Name = "f" }, "kendo-form",
                Tag(new FormItemsTagHelper(), "form-items",
                    Tag(new FormItemTagHelper { Field = "Cv" }, "form-item",
                        Tag(new UploadTagHelper(new KendoHtmlGenerator()) { ViewContext = vc }, "upload-editor", Tag(new UploadAsyncSettingsTagHelper { SaveUrl = "/save" }, "async"))))).Run();

            Assert.Equal(
                "<form data-role=\"form\" id=\"f\"></form><script>kendo.syncReady(function(){jQuery(\"#f\").kendoForm({\"items\":[{\"field\":\"Cv\",\"editor\":\"Upload\"," +
                "\"editorOptions\":{\"async\":{\"saveUrl\":\"/save\"}}}]});});</script>",
                form);
        }

        [Fact]
        public async Task RadioGroup_tag_with_items()
        {
            // RadioGroupLayout.Horizontal is written as "horizontal". The group renders a ul with
            // data-role radiogroup and with both id and name taken from Name.
            var html = await Tag(new RadioGroupTagHelper(new KendoHtmlGenerator()) { ViewContext = TagHelperRunner.NewViewContext(), Name = "size", Value = "m", Layout = RadioGroupLayout.Horizontal }, "kendo-radiogroup",
                Tag(new RadioGroupItemsTagHelper(), "kendo-radiogroup-items",
                    Tag(new RadioGroupItemTagHelper { Label = "Small", Value = "s" }, "kendo-radiogroup-item"),
                    Tag(new RadioGroupItemTagHelper { Label = "Medium", Value = "m", Enabled = false }, "kendo-radiogroup-item"))).Run();

            // The item with Enabled = false writes enabled first, before label and value. The item
            // with nothing disabled has no enabled key.
            Assert.Equal(
                "<ul data-role=\"radiogroup\" id=\"size\" name=\"size\"></ul><script>kendo.syncReady(function(){jQuery(\"#size\").kendoRadioGroup({\"layout\":\"horizontal\",\"value\":\"m\"," +
                "\"items\":[{\"label\":\"Small\",\"value\":\"s\"},{\"enabled\":false,\"label\":\"Medium\",\"value\":\"m\"}]});});</script>",
                html);
        }

        [Fact]
        public async Task ColorPicker_tag_tile_size_and_tool_icon_tags_win_over_the_attributes()
        {
            // TileSizeNumber and ToolIcon are set as properties, yet the tile-size and tool-icon
            // child tags decide the output: tileSize becomes width 20 and height 30, and toolIcon
            // becomes name brush.
            var html = await Tag(new ColorPickerTagHelper(new KendoHtmlGenerator())
                {
                    ViewContext = TagHelperRunner.NewViewContext(), Name = "color", Value = "#ff0000", Palette = ColorPickerPalette.WebSafe, TileSizeNumber = 10, ToolIcon = "pen"
                }, "kendo-colorpicker",
                Tag(new ColorPickerTileSizeSettingsTagHelper { Width = 20, Height = 30 }, "tile-size"),
                Tag(new ColorPickerToolIconSettingsTagHelper { Name = "brush" }, "tool-icon")).Run();

            // The value appears both as an input attribute and as the first option. WebSafe is
            // written as "websafe", last.
            Assert.Equal(
                "<input id=\"color\" name=\"color\" value=\"#ff0000\" /><script>kendo.syncReady(function(){jQuery(\"#color\").kendoColorPicker({\"value\":\"#ff0000\"," +
                "\"tileSize\":{\"width\":20,\"height\":30},\"toolIcon\":{\"name\":\"brush\"},\"palette\":\"websafe\"});});</script>",
                html);
        }

        [Fact]
        public async Task RangeSlider_tag_fills_the_selection_and_large_step_like_the_html_helper()
        {
            // Only Min, Max, SmallStep and SelectionStart are set, yet the script also has
            // largeStep 5 and selectionEnd 10, the latter equal to Max, as the HTML helper fills
            // them in. Each end gets its own range input: range[0] with value 2 and range[1] with
            // value 10.
            var html = await Tag(new RangeSliderTagHelper(new KendoHtmlGenerator())
                {
                    ViewContext = TagHelperRunner.NewViewContext(), Name = "range", Min = 0, Max = 10, SmallStep = 1, SelectionStart = 2, OnChange = "onChange"
                }, "kendo-rangeslider",
                Tag(new RangeSliderTooltipSettingsTagHelper { Format = "{0:n0}" }, "slider-tooltip")).Run();

            Assert.Equal(
                "<div id=\"range\"><input max=\"10\" min=\"0\" name=\"range[0]\" step=\"1\" type=\"range\" value=\"2\" /><input max=\"10\" min=\"0\" name=\"range[1]\" step=\"1\" type=\"range\" value=\"10\" /></div>" +
                "<script>kendo.syncReady(function(){jQuery(\"#range\").kendoRangeSlider({\"change\":onChange,\"min\":0,\"max\":10,\"smallStep\":1,\"largeStep\":5," +
                "\"selectionStart\":2,\"selectionEnd\":10,\"tooltip\":{\"format\":\"{0:n0}\"}});});</script>",
                html);
        }

        [Fact]
        public async Task Tags_built_on_their_widgets_render_what_the_html_helpers_render()
        {
            // The HTML helper side comes from the fixture. The tag side shares one ViewContext and
            // generator across all pairs below.
            var k = ProgramFactory.HtmlHelper(program).Kendo();
            var vc = TagHelperRunner.NewViewContext();
            var g = new KendoHtmlGenerator();

            // Compares the complete output, element included, so the tag must match the helper's
            // attribute order as well as its script.
            async Task Same(string expected, TagHelperRunner tag)
            {
                Assert.Equal(expected, await tag.Run());
            }

            // OnSlide on the tag stands where Events(e => e.Slide(...)) stands on the helper. The
            // same pairing holds for OnChange further down.
            await Same(k.Slider().Name("vol").Min(0).Max(10).Value(3).ShowButtons(false).Events(e => e.Slide("onSlide")).ToHtmlString(),
                Tag(new SliderTagHelper(g) { ViewContext = vc, Name = "vol", Min = 0, Max = 10, Value = 3, ShowButtons = false, OnSlide = "onSlide" }, "kendo-slider"));
            await Same(k.CheckBox().Name("agree").Checked(true).Label("I agree").Events(e => e.Change("onChange")).ToHtmlString(),
                Tag(new CheckBoxTagHelper(g) { ViewContext = vc, Name = "agree", Checked = true, Label = "I agree", OnChange = "onChange" }, "kendo-checkbox"));
            await Same(k.CheckBoxGroup().Name("days").Value(new[] { "mo" }).Items(i => { i.Add().Label("Monday").Value("mo"); i.Add().Label("Tuesday").Value("tu"); }).ToHtmlString(),
                Tag(new CheckBoxGroupTagHelper(g) { ViewContext = vc, Name = "days", Value = new[] { "mo" } }, "kendo-checkboxgroup",
                    Tag(new CheckBoxGroupItemsTagHelper(), "kendo-checkboxgroup-items",
                        Tag(new CheckBoxGroupItemTagHelper { Label = "Monday", Value = "mo" }, "kendo-checkboxgroup-item"),
                        Tag(new CheckBoxGroupItemTagHelper { Label = "Tuesday", Value = "tu" }, "kendo-checkboxgroup-item"))));
            await Same(k.DateInput().Name("d").Value(new DateTime(2024, 2, 3)).Format("dd/MM/yyyy").Max(new DateTime(2030, 1, 1)).ToHtmlString(),
                Tag(new DateInputTagHelper(g) { ViewContext = vc, Name = "d", Value = new DateTime(2024, 2, 3), Format = "dd/MM/yyyy", Max = new DateTime(2030, 1, 1) }, "kendo-dateinput"));
            // The helper takes a TimeSpan of 9:30, while the tag takes a DateTime on 1 January of
            // year 1 at 9:30. Both must render the same output.
            await Same(k.TimePicker().Name("at").Value(new TimeSpan(9, 30, 0)).Interval(15).Format("HH:mm").ToHtmlString(),
                Tag(new TimePickerTagHelper(g) { ViewContext = vc, Name = "at", Value = new DateTime(1, 1, 1, 9, 30, 0), Interval = 15, Format = "HH:mm" }, "kendo-timepicker"));
            await Same(k.FlatColorPicker().Name("flat").Value("#00ff00").Preview(false).ToHtmlString(),
                Tag(new FlatColorPickerTagHelper(g) { ViewContext = vc, Name = "flat", Value = "#00ff00", Preview = false }, "kendo-flatcolorpicker"));
            // The tag's PaletteColors property corresponds to the helper's Palette(array) call.
            await Same(k.ColorPalette().Name("pal").Palette(new[] { "#000", "#fff" }).Columns(2).ToHtmlString(),
                Tag(new ColorPaletteTagHelper(g) { ViewContext = vc, Name = "pal", PaletteColors = new[] { "#000", "#fff" }, Columns = 2 }, "kendo-colorpalette"));
            await Same(k.ColorGradient().Name("grad").Value("#123456").Format(ColorGradientFormat.Rgb).ToHtmlString(),
                Tag(new ColorGradientTagHelper(g) { ViewContext = vc, Name = "grad", Value = "#123456", Format = ColorGradientFormat.Rgb }, "kendo-colorgradient"));
            await Same(k.Captcha().Name("cap").CaptchaImage("/img").Handler("/Captcha/New").ToHtmlString(),
                Tag(new CaptchaTagHelper(g) { ViewContext = vc, Name = "cap", CaptchaImage = "/img", Handler = "/Captcha/New" }, "kendo-captcha"));
            await Same(k.Editor().Name("text").Value("<p>Hi</p>").Placeholder("Write").Events(e => e.Change("onChange")).ToHtmlString(),
                Tag(new EditorTagHelper(g) { ViewContext = vc, Name = "text", Value = "<p>Hi</p>", Placeholder = "Write", OnChange = "onChange" }, "kendo-editor"));
            await Same(k.RecurrenceEditor().Name("rule").Value("FREQ=DAILY").Start(new DateTime(2024, 1, 1)).ToHtmlString(),
                Tag(new RecurrenceEditorTagHelper(g) { ViewContext = vc, Name = "rule", Value = "FREQ=DAILY", Start = new DateTime(2024, 1, 1) }, "kendo-recurrenceeditor"));
            await Same(k.TimezoneEditor().Name("tz").Value("Europe/Paris").ToHtmlString(),
                Tag(new TimezoneEditorTagHelper(g) { ViewContext = vc, Name = "tz", Value = "Europe/Paris" }, "kendo-timezoneeditor"));
        }

        [Fact]
        public async Task Inline_prompt_commands_tag_nests_items_like_the_html_helper()
        {
            // Only the commands fragment is compared, in both outputs, so other differences
            // between the two renderings do not fail this test.
            var expected = ProgramFactory.HtmlHelper(program).Kendo().InlineAIPrompt().Name("prompt")
                .Commands(c => c.Add().Id("tone").Text("Tone").IconSettings(i => i.Name("pen")).Items(items => items.Add().Id("formal").Text("Formal").Prompt("formalPrompt")))
                .ToHtmlString();

            var html = await Tag(new InlineAIPromptTagHelper(new KendoHtmlGenerator()) { ViewContext = TagHelperRunner.NewViewContext(), Name = "prompt" }, "kendo-inlineaiprompt",
                Tag(new EditorAISettingsCommandsTagHelper(), "commands",
                    Tag(new EditorAISettingsCommandTagHelper { Id = "tone", Text = "Tone" }, "command",
                        Tag(new EditorAICommandSettingsIconSettingsTagHelper { Name = "pen" }, "icon"),
                        Tag(new EditorAISettingsNestedCommandsTagHelper(), "items",
                            Tag(new EditorAISettingsCommandTagHelper { Id = "formal", Text = "Formal", Prompt = "formalPrompt" }, "command"))))).Run();

            // The icon child tag becomes icon, and the nested items tag becomes items inside the
            // command. Prompt is written unquoted, as a JavaScript reference.
            var commands = "\"commands\":[{\"id\":\"tone\",\"text\":\"Tone\",\"icon\":{\"name\":\"pen\"},\"items\":[{\"id\":\"formal\",\"text\":\"Formal\",\"prompt\":formalPrompt}]}]";
            Assert.Contains(commands, expected);
            Assert.Contains(commands, html);
        }

        [Fact]
        public async Task Picker_and_calendar_tags_render_what_the_html_helpers_render()
        {
            var k = ProgramFactory.HtmlHelper(program).Kendo();
            var vc = TagHelperRunner.NewViewContext();
            var g = new KendoHtmlGenerator();

            // The same options in the same script; the element may order its attributes otherwise.
            async Task Same(string expected, TagHelper helper, string tag)
            {
                var html = await Tag(helper, tag).Run();
                // Both strings are cut at their first script tag. If either string lacks one,
                // IndexOf returns -1 and Substring throws, which fails the test.
                Assert.Equal(expected.Substring(expected.IndexOf("<script>")), html.Substring(html.IndexOf("<script>")));
            }

            await Same(k.DateTimePicker().Name("at").Value(new DateTime(2024, 2, 3, 10, 30, 0)).Min(new DateTime(2024, 1, 1)).Interval(30).TimeFormat("HH:mm").ToHtmlString(),
                new DateTimePickerTagHelper(g) { ViewContext = vc, Name = "at", Value = new DateTime(2024, 2, 3, 10, 30, 0), Min = new DateTime(2024, 1, 1), Interval = 30, TimeFormat = "HH:mm" }, "kendo-datetimepicker");
            await Same(k.DateRangePicker().Name("stay").Min(new DateTime(2024, 1, 1)).Format("d").ToHtmlString(),
                new DateRangePickerTagHelper(g) { ViewContext = vc, Name = "stay", Min = new DateTime(2024, 1, 1), Format = "d" }, "kendo-daterangepicker");
            await Same(k.Calendar().Name("cal").Value(new DateTime(2024, 5, 6)).WeekNumber(true).Events(e => e.Change("onChange")).ToHtmlString(),
                new CalendarTagHelper(g) { ViewContext = vc, Name = "cal", Value = new DateTime(2024, 5, 6), WeekNumber = true, OnChange = "onChange" }, "kendo-calendar");
            await Same(k.MultiViewCalendar().Name("mvc").Views(2).Value(new DateTime(2024, 5, 6)).ToHtmlString(),
                new MultiViewCalendarTagHelper(g) { ViewContext = vc, Name = "mvc", Views = 2, Value = new DateTime(2024, 5, 6) }, "kendo-multiviewcalendar");
            await Same(k.TimeDurationPicker().Name("dur").Value(3600000).ToHtmlString(),
                new TimeDurationPickerTagHelper(g) { ViewContext = vc, Name = "dur", Value = 3600000 }, "kendo-timedurationpicker");
            await Same(k.Signature().Name("sig").Width(300).Height(100).Color("#000").ToHtmlString(),
                new SignatureTagHelper(g) { ViewContext = vc, Name = "sig", Width = 300, Height = 100, Color = "#000" }, "kendo-signature");
            await Same(k.RadioButton().Name("engine").Label("Diesel").Value("diesel").Checked(true).ToHtmlString(),
                new RadioButtonTagHelper(g) { ViewContext = vc, Name = "engine", Label = "Diesel", Value = "diesel", Checked = true }, "kendo-radiobutton");
            await Same(k.Rating().Name("stars").Min(1).Max(5).Value(3).Precision("half").ToHtmlString(),
                new RatingTagHelper(g) { ViewContext = vc, Name = "stars", Min = 1, Max = 5, Value = 3, Precision = "half" }, "kendo-rating");
        }

        [Fact]
        public async Task The_script_looks_up_the_element_the_tag_writes_even_when_the_widget_keeps_its_own_id()
        {
            var vc = TagHelperRunner.NewViewContext();
            // A local function, so each run gets its own fresh attribute list holding an id and a
            // class.
            TagHelperAttributeList Attributes() => new TagHelperAttributeList { { "id", "own" }, { "class", "wide" } };

            // Both tags get the attribute id "own" and the class "wide", while their Names differ.
            var slider = await new TagHelperRunner { Helper = new SliderTagHelper(new KendoHtmlGenerator()) { ViewContext = vc, Name = "a" }, Tag = "kendo-slider", Attributes = Attributes() }.Run();
            var box = await new TagHelperRunner { Helper = new CheckBoxTagHelper(new KendoHtmlGenerator()) { ViewContext = vc, Name = "b" }, Tag = "kendo-checkbox", Attributes = Attributes() }.Run();

            // The slider's input keeps the id attribute "own", and its script looks up #own.
            Assert.StartsWith("<input type=\"range\" name=\"a\" id=\"own\" class=\"wide\" /><script>kendo.syncReady(function(){jQuery(\"#own\").kendoSlider(", slider);
            // The checkbox writes id b from its Name and keeps only the class from the attributes.
            // Its script looks up #b, the id the tag actually wrote.
            Assert.StartsWith("<input id=\"b\" value=\"true\" type=\"checkbox\" name=\"b\" data-role=\"checkbox\" class=\"wide\"></input>", box);
            Assert.Contains("jQuery(\"#b\").kendoCheckBox({})", box);
        }
    }
}
