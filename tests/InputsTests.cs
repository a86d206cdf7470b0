/*
 * Drives each input widget's fluent builder from the program's Html.Kendo() and compares what
 * ToHtmlString produces: the widget's element, then a kendo.syncReady script whose jQuery plugin
 * call carries a JSON options object. Most tests cut that object out with Options and compare it
 * exactly, which fixes the key order the builder serializes whatever the call order. The last
 * tests go below the builders to the settings classes, checking which of two competing properties
 * is serialized and when a group collapses to a plain true.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The input widgets (drop-downs, text boxes, masked and numeric inputs, OTP input) through the
    /// program's Html.Kendo(): each renders its element and its script with the settings its builders set.
    /// </summary>
    public class InputsTests : IClassFixture<ProgramFactory>
    {
        /// <summary>
        /// xUnit creates one ProgramFactory for the whole class and hands it to each test instance
        /// through the constructor, so all tests share the same program.
        /// </summary>
        private readonly ProgramFactory program;

        public InputsTests(ProgramFactory program)
        {
            this.program = program;
        }

        /// <summary>
        /// Each call starts a new widget chain from an HtmlHelper obtained from the shared program.
        /// </summary>
        private WidgetFactory Kendo()
        {
            return ProgramFactory.HtmlHelper(program).Kendo();
        }

        /// <summary>
        /// Returns just the options object between the plugin call's opening parenthesis and the
        /// closing ");});&lt;/script&gt;". If the plugin call is missing, the assertion fails and
        /// prints the whole html as its message.
        /// </summary>
        private static string Options(string html, string widget)
        {
            var start = html.IndexOf(".kendo" + widget + "(", StringComparison.Ordinal);
            Assert.True(start >= 0, html);
            // Skips the call prefix: ".kendo" is 6 characters and "(" is 1. For widget "TextBox",
            // start therefore moves 7 + 7 = 14 characters from the dot to the first character of
            // the options.
            start += widget.Length + 7;
            // LastIndexOf finds the final script end, so closing parentheses inside the options,
            // such as jQuery('#tpl').html(), do not cut the object short.
            return html.Substring(start, html.LastIndexOf(");});</script>", StringComparison.Ordinal) - start);
        }

        [Fact]
        public void AutoComplete_with_label_popup_virtual_messages_prefix_and_suffix()
        {
            // The change handler and valueMapper are written as bare names. SuffixOptions
            // TemplateId becomes jQuery('#tpl').html(), so the template is read from the page when
            // the script runs.
            var html = Kendo().AutoComplete().Name("fruit").BindTo(new[] { "Apple", "Pear" }).Placeholder("Pick")
                .Label(l => l.Content("Fruit").Floating(true))
                .Popup(p => p.AppendTo("#box"))
                .Virtual(v => v.ItemHeight(26).ValueMapper("mapper"))
                .Messages(m => m.NoData("None"))
                .PrefixOptions(p => p.Icon(i => i.Name("search")).Separator(false))
                .SuffixOptions(s => s.TemplateId("tpl"))
                .Events(e => e.Change("onChange"))
                .ToHtmlString();

            // The fluent builder writes name before id on the input, the reverse of the tag helper
            // output. The key order differs from the order of the fluent calls.
            Assert.Equal(
                "<input name=\"fruit\" id=\"fruit\" /><script>kendo.syncReady(function(){jQuery(\"#fruit\").kendoAutoComplete(" +
                "{\"change\":onChange,\"dataSource\":[\"Apple\",\"Pear\"],\"placeholder\":\"Pick\",\"messages\":{\"noData\":\"None\"}," +
                "\"label\":{\"content\":\"Fruit\",\"floating\":true},\"popup\":{\"appendTo\":\"#box\"},\"virtual\":{\"itemHeight\":26,\"valueMapper\":mapper}," +
                "\"prefixOptions\":{\"icon\":{\"name\":\"search\"},\"separator\":false},\"suffixOptions\":{\"template\":jQuery('#tpl').html()}});});</script>",
                html);
        }

        [Fact]
        public void ComboBox_bound_to_a_remote_source_sends_the_whole_source_with_label_and_suffix()
        {
            // ServerFiltering() with no argument is written as true inside the dataSource object,
            // next to the transport.
            var html = Kendo().ComboBox().Name("employee").DataTextField("Name")
                .DataSource(ds => ds.Read(r => r.Url("/Home/GetData")).ServerFiltering())
                .Label(l => l.Content("Employee")).SuffixOptions(s => s.TemplateId("suffix"))
                .ToHtmlString();

            Assert.Equal(
                "{\"dataSource\":{\"transport\":{\"read\":{\"url\":\"/Home/GetData\"}},\"serverFiltering\":true},\"dataTextField\":\"Name\"," +
                "\"label\":{\"content\":\"Employee\"},\"suffixOptions\":{\"template\":jQuery('#suffix').html()}}",
                Options(html, "ComboBox"));
        }

        [Fact]
        public void DropDownList_bound_to_local_items_sends_the_items_the_selected_value_and_label()
        {
            // Anonymous objects serialize with their property names as declared, so Text and Value
            // keep their capitals in dataSource.
            var items = new[] { new { Text = "One", Value = "1" }, new { Text = "Two", Value = "2" } };
            var html = Kendo().DropDownList().Name("pick").BindTo(items).DataTextField("Text").DataValueField("Value")
                .OptionLabel("Select...").Value("2").Label(l => l.Content("Pick").Floating(true))
                .ToHtmlString();

            // The selected value is written to the input's value attribute as well as to the
            // options.
            Assert.StartsWith("<input name=\"pick\" id=\"pick\" value=\"2\" />", html);
            Assert.Equal(
                "{\"dataSource\":[{\"Text\":\"One\",\"Value\":\"1\"},{\"Text\":\"Two\",\"Value\":\"2\"}],\"dataTextField\":\"Text\"," +
                "\"value\":\"2\",\"dataValueField\":\"Value\",\"optionLabel\":\"Select...\",\"label\":{\"content\":\"Pick\",\"floating\":true}}",
                Options(html, "DropDownList"));
        }

        [Fact]
        public void DropDownTree_sends_its_nested_items_checkboxes_and_label()
        {
            // The nested items arrays of the anonymous objects are kept as they are, giving a tree
            // in dataSource.
            var html = Kendo().DropDownTree().Name("tree").DataTextField("text")
                .BindTo(new[] { new { text = "Root", items = new[] { new { text = "Leaf" } } } })
                .Checkboxes(true).Label(l => l.Content("Tree"))
                .ToHtmlString();

            Assert.Equal(
                "{\"dataTextField\":\"text\",\"label\":{\"content\":\"Tree\"},\"checkboxes\":true," +
                "\"dataSource\":[{\"text\":\"Root\",\"items\":[{\"text\":\"Leaf\"}]}]}",
                Options(html, "DropDownTree"));
        }

        [Fact]
        public void MultiSelect_with_values_tag_mode_label_popup_virtual_and_prefix()
        {
            // Animation(false) is written as false rather than left out.
            var html = Kendo().MultiSelect().Name("tags").BindTo(new[] { "a", "b" }).Value(new[] { "a" })
                .TagMode(MultiSelectTagMode.Single).Animation(false)
                .Label(l => l.Content("Tags")).Popup(p => p.Origin("top left")).Virtual(v => v.ItemHeight(30))
                .PrefixOptions(p => p.Icon("tag"))
                .ToHtmlString();

            // MultiSelect renders a select with the multiple attribute instead of an input, and
            // the attribute names appear as Name and Id exactly as asserted.
            Assert.StartsWith("<select Name=\"tags\" Id=\"tags\" multiple=\"multiple\">", html);
            Assert.Equal(
                "{\"dataSource\":[\"a\",\"b\"],\"animation\":false,\"value\":[\"a\"],\"tagMode\":\"single\",\"label\":{\"content\":\"Tags\"}," +
                "\"popup\":{\"origin\":\"top left\"},\"virtual\":{\"itemHeight\":30},\"prefixOptions\":{\"icon\":\"tag\"}}",
                Options(html, "MultiSelect"));
        }

        [Fact]
        public void MultiColumnComboBox_sends_its_columns_and_filter_fields()
        {
            // Columns are written in the order Add() was called, after filterFields, whatever
            // their place in the chain.
            var html = Kendo().MultiColumnComboBox().Name("person").DataTextField("Name").DataValueField("Id")
                .BindTo(new[] { new { Id = 1, Name = "One" } })
                .Columns(c => { c.Add().Field("Name").Title("Name").Width("200px"); c.Add().Field("Id"); })
                .FilterFields(new[] { "Name" })
                .ToHtmlString();

            Assert.Equal(
                "{\"dataSource\":[{\"Id\":1,\"Name\":\"One\"}],\"dataTextField\":\"Name\",\"dataValueField\":\"Id\",\"filterFields\":[\"Name\"]," +
                "\"columns\":[{\"field\":\"Name\",\"title\":\"Name\",\"width\":\"200px\"},{\"field\":\"Id\"}]}",
                Options(html, "MultiColumnComboBox"));
        }

        [Fact]
        public void NumericTextBox_writes_its_value_range_format_label_and_prefix_icon()
        {
            // Decimals(2) is written alongside Format("c"), and Min(0) appears as 0.
            var html = Kendo().NumericTextBox().Name("price").Value(12.5).Min(0).Max(100).Format("c").Decimals(2)
                .Label(l => l.Content("Price")).PrefixOptions(p => p.Icon(i => i.Name("dollar")))
                .ToHtmlString();

            // The numeric value also lands in the input's value attribute, written as 12.5.
            Assert.Contains("value=\"12.5\"", html);
            Assert.Equal(
                "{\"value\":12.5,\"min\":0,\"max\":100,\"format\":\"c\",\"decimals\":2,\"label\":{\"content\":\"Price\"}," +
                "\"prefixOptions\":{\"icon\":{\"name\":\"dollar\"}}}",
                Options(html, "NumericTextBox"));
        }

        [Fact]
        public void Currency_integer_and_percent_boxes_are_numeric_boxes_with_their_format()
        {
            // Each shortcut still calls kendoNumericTextBox, so Options is given "NumericTextBox".
            // Each presets a format: "c" for currency, "n0" plus decimals 0 for integer, and "p"
            // for percent. The decimal 3.5m serializes as 3.5.
            Assert.Equal("{\"value\":3.5,\"format\":\"c\"}", Options(Kendo().CurrencyTextBox().Name("a").Value(3.5m).ToHtmlString(), "NumericTextBox"));
            Assert.Equal("{\"value\":3,\"format\":\"n0\",\"decimals\":0}", Options(Kendo().IntegerTextBox().Name("b").Value(3).ToHtmlString(), "NumericTextBox"));
            Assert.Equal("{\"value\":0.5,\"format\":\"p\"}", Options(Kendo().PercentTextBox().Name("c").Value(0.5).ToHtmlString(), "NumericTextBox"));
        }

        [Fact]
        public void MaskedTextBox_writes_its_mask_rules_prefix_and_suffix_icon()
        {
            // Rules maps a mask character to a pattern, so '~' becomes a key of the rules object
            // with the pattern kept as a string.
            var html = Kendo().MaskedTextBox().Name("phone").Mask("(999) 000").Value("555")
                .Rules(r => r.Add('~', "/[+-]/")).PrefixOptions(p => p.Icon("phone")).SuffixOptions(x => x.Icon(i => i.Name("check")).Separator(false))
                .ToHtmlString();

            // The prefix icon given as a string stays a string, while the suffix icon built with a
            // lambda becomes an object with a name.
            Assert.Equal(
                "<input Name=\"phone\" Id=\"phone\" value=\"555\" /><script>kendo.syncReady(function(){jQuery(\"#phone\").kendoMaskedTextBox(" +
                "{\"value\":\"555\",\"mask\":\"(999) 000\",\"rules\":{\"~\":\"/[+-]/\"},\"prefixOptions\":{\"icon\":\"phone\"}," +
                "\"suffixOptions\":{\"icon\":{\"name\":\"check\"},\"separator\":false}});});</script>",
                html);
        }

        [Fact]
        public void TextBox_renders_its_input_and_script_with_value_label_and_prefix()
        {
            var html = Kendo().TextBox().Name("title").Value("Hi").Placeholder("Title")
                .Label(l => l.Content("Title").Floating(true))
                .PrefixOptions(p => p.Icon("search").Separator(false))
                .Events(e => e.Change("onChange"))
                .ToHtmlString();

            // TextBox adds type="text" to its input and repeats placeholder and value in the
            // options after the label.
            Assert.Equal(
                "<input name=\"title\" id=\"title\" type=\"text\" value=\"Hi\" />" +
                "<script>kendo.syncReady(function(){jQuery(\"#title\").kendoTextBox({\"change\":onChange," +
                "\"label\":{\"content\":\"Title\",\"floating\":true},\"placeholder\":\"Title\",\"value\":\"Hi\"," +
                "\"prefixOptions\":{\"icon\":\"search\",\"separator\":false}});});</script>",
                html);
        }

        [Fact]
        public void TextArea_renders_its_text_rows_length_resize_and_prefix_icon()
        {
            // TextArea writes its value as the element's text content instead of a value
            // attribute, and still repeats it in the options.
            var html = Kendo().TextArea().Name("notes").Value("long").Rows(3).MaxLength(200).Resize(TextAreaResize.Vertical)
                .PrefixOptions(p => p.Icon(i => i.Name("pen"))).ToHtmlString();

            Assert.Equal(
                "<textarea name=\"notes\" id=\"notes\">long</textarea><script>kendo.syncReady(function(){jQuery(\"#notes\").kendoTextArea(" +
                "{\"maxLength\":200,\"rows\":3,\"value\":\"long\",\"resize\":\"vertical\",\"prefixOptions\":{\"icon\":{\"name\":\"pen\"}}});});</script>",
                html);
        }

        [Fact]
        public void OTPInput_writes_its_length_or_groups_type_and_separator()
        {
            // Items(6) without groups is written as the number 6, and OTPType.Number becomes
            // "number".
            var html = Kendo().OTPInput().Name("code").Items(6).Type(OTPType.Number).Separator("-").ToHtmlString();

            Assert.Equal("{\"items\":6,\"separator\":\"-\",\"type\":\"number\"}", Options(html, "OTPInput"));

            // Groups win over the plain count.
            html = Kendo().OTPInput().Name("pin").Items(6).Items(i => { i.Add().GroupLength(3); i.Add().GroupLength(2); }).ToHtmlString();
            // Only the group array is written, with GroupLength 3 and 2 in the order they were
            // added, even though Items(6) was called first.
            Assert.Equal("{\"items\":[{\"groupLength\":3},{\"groupLength\":2}]}", Options(html, "OTPInput"));
        }

        [Fact]
        public void Inputs_leave_out_what_was_not_set()
        {
            // With only a name set, each of these widgets writes {}, so no default values are
            // emitted.
            Assert.Equal("{}", Options(Kendo().TextBox().Name("a").ToHtmlString(), "TextBox"));
            Assert.Equal("{}", Options(Kendo().DropDownList().Name("b").ToHtmlString(), "DropDownList"));
            Assert.Equal("{}", Options(Kendo().AutoComplete().Name("c").ToHtmlString(), "AutoComplete"));
            Assert.Equal("{}", Options(Kendo().MultiSelect().Name("d").ToHtmlString(), "MultiSelect"));
        }

        [Fact]
        public void A_posted_value_wins_over_the_set_value_and_a_field_with_errors_is_marked()
        {
            // ModelState is filled on this helper before the widget is built, so the posted value
            // and error are in place when ToHtmlString runs.
            var helper = ProgramFactory.HtmlHelper(program);
            helper.ViewData.ModelState.SetModelValue("city", "Paris", "Paris");
            helper.ViewData.ModelState.AddModelError("city", "Unknown city");

            var html = helper.Kendo().TextBox().Name("city").Value("Rome").ToHtmlString();

            // The posted value Paris replaces the builder's Rome in both the attribute and the
            // script options. The model error adds the input-validation-error class.
            Assert.StartsWith("<input name=\"city\" id=\"city\" type=\"text\" value=\"Paris\" class=\"input-validation-error\" />", html);
            Assert.Contains("\"value\":\"Paris\"", html);
        }

        [Fact]
        public void Prefix_template_id_wins_over_handler_and_inline_template()
        {
            // All three template sources are set, then cleared one at a time, showing the
            // precedence: TemplateId, then TemplateHandler, then the inline Template.
            var settings = new PrefixOptionsSettings { Template = "<i/>", TemplateHandler = "tpl", TemplateId = "prefix" };
            // A TemplateId is turned into a handler named after the jQuery lookup of that
            // element's html, so it is emitted unquoted.
            Assert.Equal("jQuery('#prefix').html()", ((ClientHandlerDescriptor)settings.ToJson()["template"]).HandlerName);

            settings.TemplateId = null;
            Assert.Equal("tpl", ((ClientHandlerDescriptor)settings.ToJson()["template"]).HandlerName);

            settings.TemplateHandler = null;
            // With no id or handler left, the inline markup is returned as a plain string.
            Assert.Equal("<i/>", settings.ToJson()["template"]);
        }

        [Fact]
        public void A_label_handler_wins_over_its_text_and_an_icon_name_over_icon_settings()
        {
            var label = new AutoCompleteLabelSettings { Content = "Text", ContentHandler = new ClientHandlerDescriptor { HandlerName = "labelFor" }, Floating = false };
            var json = label.Serialize();
            // ContentHandler replaces Content in the output, so the label text "Text" is not
            // written.
            Assert.Equal("labelFor", ((ClientHandlerDescriptor)json["content"]).HandlerName);
            // An explicit Floating = false is kept as false rather than dropped.
            Assert.Equal(false, json["floating"]);

            var prefix = new MultiSelectPrefixOptionsSettings { Icon = "tag" };
            // The Icon string wins even when IconSettings also carries a name.
            prefix.IconSettings.Name = "other";
            Assert.Equal("tag", prefix.Serialize()["icon"]);
        }

        [Fact]
        public void Virtualization_and_checkboxes_switched_on_alone_serialize_as_true()
        {
            // With only Enable set, Serialize returns the boolean true; adding ItemHeight makes it
            // return an options dictionary instead.
            Assert.Equal(true, new VirtualSettings { Enable = true }.Serialize());
            var options = new VirtualSettings { Enable = true, ItemHeight = 26 }.Serialize();
            Assert.Equal(26, ((IDictionary<string, object>)options)["itemHeight"]);

            Assert.Equal(true, new DropDownTreeCheckboxesSettings { Enabled = true }.Serialize());
            // Checkboxes settings with nothing set serialize to null.
            Assert.Null(new DropDownTreeCheckboxesSettings().Serialize());

            // Virtual(true) on the builder collapses the same way, giving "virtual":true.
            Assert.Equal("{\"virtual\":true}", Options(Kendo().ComboBox().Name("v").Virtual(true).ToHtmlString(), "ComboBox"));
        }
    }
}
