/*
 * Runs each input widget's tag helper with its child setting tags through TagHelperRunner and
 * compares the rendered markup. That markup is an input carrying the widget's id and name, then a
 * kendo.syncReady script calling the widget's jQuery plugin with the collected options. Child tags
 * such as label, popup, virtual, messages, prefix-options, datasource and column lists fold their
 * settings into the parent's options object. The expected strings fix both the nesting and the key
 * order the serializer produces.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.SharedSettings.Interfaces;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The input widgets' tag helpers with their child tags, run the way Razor runs them; nested in a
    /// form item an x-editor tag hands its options to the item instead of rendering.
    /// </summary>
    public class InputsTagHelperTests
    {
        /// <summary>
        /// One generator instance is shared by every widget tag helper in the class and is passed
        /// to each constructor that takes one.
        /// </summary>
        private static readonly KendoHtmlGenerator Generator = new KendoHtmlGenerator();

        /// <summary>
        /// Describes one tag with its helper and its child tags, given in the order they would
        /// appear in markup. Calling Run() on the outermost node yields the rendered HTML that the
        /// tests compare.
        /// </summary>
        private static TagHelperRunner Tag(string tag, TagHelper helper, params TagHelperRunner[] children)
        {
            return new TagHelperRunner { Tag = tag, Helper = helper, Children = children };
        }

        /// <summary>
        /// Only widget tag helpers deriving from TagHelperBase receive a ViewContext here; the
        /// settings child tags are created without one. Returning the same helper lets the call
        /// wrap an object initializer inline.
        /// </summary>
        private static T Widget<T>(T helper) where T : TagHelperBase
        {
            helper.ViewContext = TagHelperRunner.NewViewContext();
            return helper;
        }

        /// <summary>
        /// Builds the two-level transport and read child tree. With "/nodes" the widget's options
        /// gain "dataSource":{"transport":{"read":{"url":"/nodes"}}}, as the DropDownTree test
        /// shows.
        /// </summary>
        private static TagHelperRunner Read(string url)
        {
            return Tag("transport", new DataSourceTransportSettingsTagHelper(), Tag("read", new DataSourceOperationTagHelper { Url = url }));
        }

        /// <summary>
        /// Builds the expected script tail. For id "fruit" and widget "AutoComplete" it gives
        /// jQuery("#fruit").kendoAutoComplete(options) inside kendo.syncReady and a script element.
        /// </summary>
        private static string Script(string id, string widget, string options)
        {
            return "<script>kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        [Fact]
        public async Task AutoComplete_tag_with_label_popup_virtual_and_prefix_icon()
        {
            // OnChange is written as a bare function name rather than a quoted string, and the
            // plain BindTo array becomes the dataSource value.
            var html = await Tag("kendo-autocomplete", Widget(new AutoCompleteTagHelper(Generator) { Name = "fruit", Placeholder = "Pick", OnChange = "onChange", BindTo = new object[] { "a", "b" } }),
                Tag("label", new AutoCompleteLabelSettingsTagHelper { Content = "Fruit", Floating = true }),
                Tag("popup", new AutoCompletePopupSettingsTagHelper { AppendTo = "#box" }),
                Tag("virtual", new AutoCompleteVirtualSettingsTagHelper { ItemHeight = 26 }),
                Tag("prefix-options", new AutoCompletePrefixOptionsSettingsTagHelper(),
                    Tag("autocomplete-prefix-options-icon", new AutoCompletePrefixOptionsIconSettingsTagHelper { Name = "search" }))).Run();

            // The expected key order is change, popup, virtual, dataSource, label, prefixOptions,
            // placeholder. That is the order the tag helper serializes, not the order of the child
            // tags or of the properties.
            Assert.Equal(
                "<input id=\"fruit\" name=\"fruit\" />" + Script("fruit", "AutoComplete",
                "{\"change\":onChange,\"popup\":{\"appendTo\":\"#box\"},\"virtual\":{\"itemHeight\":26},\"dataSource\":[\"a\",\"b\"],\"label\":{\"content\":\"Fruit\",\"floating\":true}," +
                "\"prefixOptions\":{\"icon\":{\"name\":\"search\"}},\"placeholder\":\"Pick\"}"),
                html);
        }

        [Fact]
        public async Task ComboBox_tag_bound_to_a_remote_source_with_messages()
        {
            // The datasource child gets its own ViewContext because DataSourceTagHelper is itself
            // a widget tag helper; its transport child supplies the read URL.
            var html = await Tag("kendo-combobox", Widget(new ComboBoxTagHelper(Generator) { Name = "employee", DataTextField = "Name" }),
                Tag("datasource", Widget(new DataSourceTagHelper(Generator)), Read("/Home/GetData")),
                Tag("messages", new ComboBoxMessagesSettingsTagHelper { NoData = "None" })).Run();

            Assert.Contains(
                "kendoComboBox({\"dataSource\":{\"transport\":{\"read\":{\"url\":\"/Home/GetData\"}}},\"messages\":{\"noData\":\"None\"},\"dataTextField\":\"Name\"})",
                html);
        }

        [Fact]
        public async Task DropDownList_tag_bound_to_local_items_with_option_label_popup_virtual_label_and_messages()
        {
            var html = await Tag("kendo-dropdownlist", Widget(new DropDownListTagHelper(Generator) { Name = "pick", BindTo = new object[] { "a", "b" }, Value = "b", OptionLabel = "Select" }),
                Tag("popup", new DropDownListPopupSettingsTagHelper { Position = "top" }),
                Tag("virtual", new DropDownListVirtualSettingsTagHelper { Enabled = true }),
                Tag("label", new DropDownListLabelSettingsTagHelper { Content = "Pick" }),
                Tag("messages", new DropDownListMessagesSettingsTagHelper { NoData = "None" })).Run();

            // Setting only Enabled on the virtual child collapses the whole group to
            // "virtual":true instead of an object.
            Assert.Contains("kendoDropDownList({\"popup\":{\"position\":\"top\"},\"virtual\":true,\"dataSource\":[\"a\",\"b\"],", html);
            Assert.Contains("\"value\":\"b\"", html);
            Assert.Contains("\"optionLabel\":\"Select\"", html);
            Assert.Contains("\"label\":{\"content\":\"Pick\"},\"messages\":{\"noData\":\"None\"}", html);
        }

        [Fact]
        public async Task DropDownTree_tag_bound_to_a_hierarchical_source_with_a_label()
        {
            // Checkboxes = true alone serializes as true, and the hierarchical-datasource child
            // fills the same dataSource key a flat datasource would.
            var html = await Tag("kendo-dropdowntree", Widget(new DropDownTreeTagHelper(Generator) { Name = "tree", DataTextField = "text", Checkboxes = true }),
                Tag("hierarchical-datasource", Widget(new HierarchicalDataSourceTagHelper(Generator)), Read("/nodes")),
                Tag("label", new DropDownTreeLabelSettingsTagHelper { Content = "Tree" })).Run();

            Assert.Equal(
                "<input id=\"tree\" name=\"tree\" />" + Script("tree", "DropDownTree",
                "{\"checkboxes\":true,\"dataTextField\":\"text\",\"dataSource\":{\"transport\":{\"read\":{\"url\":\"/nodes\"}}},\"label\":{\"content\":\"Tree\"}}"),
                html);
        }

        [Fact]
        public async Task MultiSelect_tag_with_values_label_prefix_and_messages()
        {
            // The TagMode enum is written in lower case, and the single-element Value array stays
            // an array in the output.
            var html = await Tag("kendo-multiselect", Widget(new MultiSelectTagHelper(Generator) { Name = "tags", TagMode = MultiSelectTagMode.Single, Value = new[] { "a" } }),
                Tag("label", new MultiSelectLabelSettingsTagHelper { Content = "Tags" }),
                Tag("prefix-options", new MultiSelectPrefixOptionsSettingsTagHelper { Icon = "tag" }),
                Tag("messages", new MultiSelectMessagesSettingsTagHelper { Clear = "Clear all" })).Run();

            Assert.Contains("kendoMultiSelect(", html);
            Assert.Contains("\"label\":{\"content\":\"Tags\"}", html);
            Assert.Contains("\"prefixOptions\":{\"icon\":\"tag\"}", html);
            Assert.Contains("\"tagMode\":\"single\"", html);
            Assert.Contains("\"value\":[\"a\"]", html);
            Assert.Contains("\"messages\":{\"clear\":\"Clear all\"}", html);
        }

        [Fact]
        public async Task MultiColumnComboBox_tag_with_a_remote_source_and_columns()
        {
            var html = await Tag("kendo-multicolumncombobox", Widget(new MultiColumnComboBoxTagHelper(Generator) { Name = "person", DataTextField = "Name", DataValueField = "Id", DropDownWidth = 400 }),
                Tag("datasource", Widget(new DataSourceTagHelper(Generator)), Read("/Home/GetData")),
                Tag("multicolumncombobox-columns", new MultiColumnComboBoxColumnsTagHelper(),
                    Tag("column", new MultiColumnComboBoxColumnTagHelper { Field = "Name", Title = "Name", Width = "200px" }),
                    Tag("column", new MultiColumnComboBoxColumnTagHelper { Field = "Id" }))).Run();

            Assert.Equal(
                "<input id=\"person\" name=\"person\" />" + Script("person", "MultiColumnComboBox",
                "{\"dataSource\":{\"transport\":{\"read\":{\"url\":\"/Home/GetData\"}}},\"dataTextField\":\"Name\",\"dataValueField\":\"Id\",\"dropDownWidth\":400," +
                "\"columns\":[{\"field\":\"Name\",\"title\":\"Name\",\"width\":\"200px\"},{\"field\":\"Id\"}]}"),
                html);
        }

        [Fact]
        public async Task NumericTextBox_tag_with_range_label_and_prefix_icon()
        {
            var html = await Tag("kendo-numerictextbox", Widget(new NumericTextBoxTagHelper(Generator) { Name = "price", Value = 12.5, Min = 0, Max = 100, Format = "c" }),
                Tag("numerictextbox-label", new NumericTextBoxLabelSettingsTagHelper { Content = "Price" }),
                Tag("prefix-options", new NumericTextBoxPrefixOptionsSettingsTagHelper(),
                    Tag("numerictextbox-prefix-options-icon", new NumericTextBoxPrefixOptionsIconSettingsTagHelper { Name = "dollar" }))).Run();

            Assert.StartsWith("<input id=\"price\" name=\"price\"", html);
            Assert.Contains("kendoNumericTextBox(", html);
            Assert.Contains("\"label\":{\"content\":\"Price\"}", html);
            Assert.Contains("\"prefixOptions\":{\"icon\":{\"name\":\"dollar\"}}", html);
            // Min = 0 is still written, so a zero range limit counts as set rather than being
            // dropped.
            Assert.Contains("\"min\":0,\"max\":100", html);
        }

        [Fact]
        public async Task MaskedTextBox_tag_with_a_label_and_prefix_icon()
        {
            // Value appears both as the input's value attribute and among the options.
            var html = await Tag("kendo-maskedtextbox", Widget(new MaskedTextBoxTagHelper(Generator) { Name = "phone", Mask = "(999) 000", Value = "555" }),
                Tag("prefix-options", new MaskedTextBoxPrefixOptionsSettingsTagHelper(),
                    Tag("maskedtextbox-prefix-options-icon", new MaskedTextBoxPrefixOptionsIconSettingsTagHelper { Name = "phone" })),
                Tag("label", new MaskedTextBoxLabelSettingsTagHelper { Content = "Phone" })).Run();

            Assert.Equal(
                "<input id=\"phone\" name=\"phone\" value=\"555\" />" + Script("phone", "MaskedTextBox",
                "{\"prefixOptions\":{\"icon\":{\"name\":\"phone\"}},\"value\":\"555\",\"mask\":\"(999) 000\",\"label\":{\"content\":\"Phone\"}}"),
                html);
        }

        [Fact]
        public async Task TextBox_tag_with_label_and_prefix_renders_its_input_and_script()
        {
            var html = await Tag("kendo-textbox", Widget(new TextBoxTagHelper(Generator) { Name = "title", Value = "Hi", Placeholder = "Title", OnChange = "onChange" }),
                Tag("label", new TextBoxLabelSettingsTagHelper { Content = "Title", Floating = true }),
                Tag("prefix-options", new TextBoxPrefixOptionsSettingsTagHelper { Icon = "search" })).Run();

            Assert.Contains("<input id=\"title\" name=\"title\" value=\"Hi\" />", html);
            Assert.Contains("kendoTextBox({\"change\":onChange,\"label\":{\"content\":\"Title\",\"floating\":true},", html);
            Assert.Contains("\"prefixOptions\":{\"icon\":\"search\"}", html);
        }

        [Fact]
        public async Task TextArea_tag_with_a_label()
        {
            // The Resize value TextAreaResize.Vertical is written as "vertical", and Rows is
            // written as a number.
            var html = await Tag("kendo-textarea", Widget(new TextAreaTagHelper(Generator) { Name = "notes", Rows = 3, MaxLength = 200, Resize = TextAreaResize.Vertical }),
                Tag("label", new TextAreaLabelSettingsTagHelper { Content = "Notes" })).Run();

            Assert.Contains("kendoTextArea(", html);
            Assert.Contains("\"label\":{\"content\":\"Notes\"}", html);
            Assert.Contains("\"rows\":3", html);
            Assert.Contains("\"resize\":\"vertical\"", html);
        }

        [Fact]
        public async Task OTPInput_tag_with_groups_from_its_items()
        {
            // Separator is written as a string, while ItemsCount disappears from the expected
            // output entirely. The two item child tags become the items array in their tag order.
            var html = await Tag("kendo-otpinput", Widget(new OTPInputTagHelper(Generator) { Name = "code", Separator = "-", ItemsCount = 6 }),
                Tag("otpinput-items", new OTPInputItemsTagHelper(),
                    Tag("item", new OTPInputItemTagHelper { GroupLength = 3 }),
                    Tag("item", new OTPInputItemTagHelper { GroupLength = 2 }))).Run();

            // The groups of the items win over the plain count.
            Assert.Equal(
                "<input id=\"code\" name=\"code\" />" + Script("code", "OTPInput", "{\"separator\":\"-\",\"items\":[{\"groupLength\":3},{\"groupLength\":2}]}"),
                html);
        }

        [Fact]
        public async Task An_editor_tag_in_a_form_item_hands_its_options_to_the_item_and_renders_nothing()
        {
            // The container is created directly rather than through Widget, since it derives from
            // TagHelper and takes no ViewContext.
            var item = new FormItemStandIn();
            // The AutoComplete has no Name; inside this container it writes no input or script, as
            // the expected html shows.
            var html = await Tag("form-item", item,
                Tag("autocomplete-editor", Widget(new AutoCompleteTagHelper(Generator) { Placeholder = "Pick" }),
                    Tag("label", new AutoCompleteLabelSettingsTagHelper { Content = "Fruit" }))).Run();

            // Only the container's own tag remains, with an empty body, because FormItemStandIn
            // leaves its output as it is and the editor tag writes nothing.
            Assert.Equal("<form-item></form-item>", html);
            // Editor holds the widget name as it follows "kendo" in the plugin call. EditorOptions
            // holds the options the widget would otherwise have put in its script, here label
            // followed by placeholder.
            Assert.Equal("AutoComplete", item.Editor);
            Assert.Equal("{\"label\":{\"content\":\"Fruit\"},\"placeholder\":\"Pick\"}", Newtonsoft.Json.JsonConvert.SerializeObject(item.EditorOptions));
        }

        /// <summary>
        /// An editor container registered in the context items the way a form item registers itself.
        /// </summary>
        private sealed class FormItemStandIn : TagHelper, IEditorContainer
        {
            /// <summary>
            /// Set by the nested editor tag to the name of the widget it configures.
            /// </summary>
            public string Editor { get; set; }

            /// <summary>
            /// Set by the nested editor tag to its serialized options, ready to be written by
            /// whatever owns the container.
            /// </summary>
            public IDictionary<string, object> EditorOptions { get; set; }

            /// <summary>
            /// Razor calls Init on this helper before its child tags run, so registering under the
            /// class's own type puts the container in the context items that the nested editor tag
            /// sees.
            /// </summary>
            public override void Init(TagHelperContext context)
            {
                context.Items[typeof(FormItemStandIn)] = this;
            }

            /// <summary>
            /// Awaiting the child content is what makes the nested editor tag run at all; without
            /// it Editor and EditorOptions would stay null. The returned content is discarded, so
            /// the output keeps its empty body.
            /// </summary>
            public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
            {
                await output.GetChildContentAsync();
            }
        }
    }
}
