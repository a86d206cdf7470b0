/*
 * Renders a kendo-dropdownlist tag as a self-closing input and emits a DropDownList initialization
 * script. ProcessAsync first awaits the children, so the label and messages tags can set Label and
 * Messages, and then hands over to the base. The options start from the base class's
 * SerializeSettings and gain a key for each attribute that was given. Label and Messages add
 * nested dictionaries when they serialize to something, and SerializeEvents maps the six event
 * attributes to handlers.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-dropdownlist&gt; tag: the element and DropDownList script of a list widget; data from a datasource child, bind-to items or a datasource id.
    /// </summary>
    [HtmlTargetElement("kendo-dropdownlist")]
    public class DropDownListTagHelper : DropDownBaseTagHelper
    {
        public DropDownListTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Bound from the attribute named datatextfield instead of the default kebab-case name, and
        /// written as dataTextField; DataValueField below follows the same pattern.
        /// </summary>
        [HtmlAttributeName("datatextfield")]
        public string DataTextField { get; set; }

        [HtmlAttributeName("datavaluefield")]
        public string DataValueField { get; set; }

        /// <summary>
        /// Used twice: as the input's value attribute and as the value option.
        /// </summary>
        public string Value { get; set; }

        public string Text { get; set; }

        public string Filter { get; set; }

        public double? Height { get; set; }

        public bool? Enable { get; set; }

        public bool? AutoBind { get; set; }

        public double? Delay { get; set; }

        public double? MinLength { get; set; }

        public string CascadeFrom { get; set; }

        public bool? ValuePrimitive { get; set; }

        public string OptionLabel { get; set; }

        public bool? AutoWidth { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public string OnChange { get; set; }

        public string OnClose { get; set; }

        public string OnDataBound { get; set; }

        public string OnFiltering { get; set; }

        public string OnOpen { get; set; }

        public string OnSelect { get; set; }

        public AdaptiveMode? AdaptiveMode { get; set; }

        public string AdaptiveTitle { get; set; }

        public string AdaptiveSubtitle { get; set; }

        public bool? IgnoreCase { get; set; }

        public string CascadeFromField { get; set; }

        public string CascadeFromParentField { get; set; }

        public int? SelectedIndex { get; set; }

        public string FilterTitle { get; set; }

        [HtmlAttributeNotBound]
        public DropDownListLabelSettingsTagHelper Label { get; set; }

        [HtmlAttributeNotBound]
        public DropDownListMessagesSettingsTagHelper Messages { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId runs before Id is passed to GenerateTag.
            GenerateId(output);
            var htmlAttributes = new Dictionary<string, object>();
            // Tested against null, not HasValue, so value="" still writes an empty value
            // attribute, although SerializeSettings then leaves the value option out.
            if (Value != null)
            {
                htmlAttributes["value"] = Value;
            }

            var tag = Generator.GenerateTag("input", ViewContext, Id, Name, htmlAttributes);
            // Self-closing, with its content cleared, so markup inside the tag is not rendered;
            // only the input with its merged attributes remains.
            output.TagName = "input";
            output.TagMode = TagMode.SelfClosing;
            output.Content.Clear();
            // Attributes already on the output are kept when the generated ones are merged.
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "DropDownList", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            if (OnDataBound.HasValue())
            {
                events["dataBound"] = CreateHandler(OnDataBound);
            }

            if (OnFiltering.HasValue())
            {
                events["filtering"] = CreateHandler(OnFiltering);
            }

            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the dictionary the base class returns and adds keys to it; a key set
            // below replaces a base key of the same name.
            var settings = base.SerializeSettings();

            if (DataTextField.HasValue())
            {
                settings["dataTextField"] = DataTextField;
            }

            if (DataValueField.HasValue())
            {
                settings["dataValueField"] = DataValueField;
            }

            if (Value.HasValue())
            {
                settings["value"] = Value;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Filter.HasValue())
            {
                settings["filter"] = Filter;
            }

            // Height, Delay and MinLength are doubles written as numbers; they appear only when
            // the attribute was given, so 0 is still written.
            if (Height.HasValue)
            {
                settings["height"] = Height;
            }

            // Enable, AutoBind and the other bool? flags use HasValue, so enable=false is written
            // as false rather than dropped.
            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (AutoBind.HasValue)
            {
                settings["autoBind"] = AutoBind;
            }

            if (Delay.HasValue)
            {
                settings["delay"] = Delay;
            }

            if (MinLength.HasValue)
            {
                settings["minLength"] = MinLength;
            }

            if (CascadeFrom.HasValue())
            {
                settings["cascadeFrom"] = CascadeFrom;
            }

            if (ValuePrimitive.HasValue)
            {
                settings["valuePrimitive"] = ValuePrimitive;
            }

            if (OptionLabel.HasValue())
            {
                settings["optionLabel"] = OptionLabel;
            }

            if (AutoWidth.HasValue)
            {
                settings["autoWidth"] = AutoWidth;
            }

            // Size, Rounded, FillMode and AdaptiveMode are unwrapped with .Value and passed
            // through Serialize(); the result becomes the option value.
            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Value.Serialize();
            }

            if (AdaptiveMode.HasValue)
            {
                settings["adaptiveMode"] = AdaptiveMode.Value.Serialize();
            }

            if (AdaptiveTitle.HasValue())
            {
                settings["adaptiveTitle"] = AdaptiveTitle;
            }

            if (AdaptiveSubtitle.HasValue())
            {
                settings["adaptiveSubtitle"] = AdaptiveSubtitle;
            }

            if (IgnoreCase.HasValue)
            {
                settings["ignoreCase"] = IgnoreCase;
            }

            if (CascadeFromField.HasValue())
            {
                settings["cascadeFromField"] = CascadeFromField;
            }

            if (CascadeFromParentField.HasValue())
            {
                settings["cascadeFromParentField"] = CascadeFromParentField;
            }

            // SelectedIndex is written under the key index, not selectedIndex: selected-index="2"
            // gives index 2.
            if (SelectedIndex.HasValue)
            {
                settings["index"] = SelectedIndex;
            }

            if (FilterTitle.HasValue())
            {
                settings["filterTitle"] = FilterTitle;
            }

            // Label is null without a label child, and a label whose Serialize returns nothing
            // adds no key.
            if (Label != null)
            {
                var labelSettings = Label.Serialize();
                if (labelSettings.Any())
                {
                    settings["label"] = labelSettings;
                }
            }

            // The same rule applies to messages: set only by the messages child, and written only
            // when clear or noData has a value.
            if (Messages != null)
            {
                var messagesSettings = Messages.Serialize();
                if (messagesSettings.Any())
                {
                    settings["messages"] = messagesSettings;
                }
            }

            return settings;
        }
    }
}
