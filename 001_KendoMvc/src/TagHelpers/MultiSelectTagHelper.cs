/*
 * Renders a MultiSelect as a select element with the multiple attribute plus an initialization
 * script. Inside a form item or property-grid item, it instead passes its options to that item and
 * renders nothing. The child tags (label, prefix and suffix options, messages) attach first;
 * ProcessAsync then tries the editor path and hands over to the base pipeline. SerializeSettings
 * adds only the assigned options on top of the base dictionary, and SerializeEvents maps each On*
 * attribute, deselect included, to a client handler.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.SharedSettings.Interfaces;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-multiselect&gt; tag: the element and MultiSelect script of a list widget; data from a datasource child, bind-to items or a datasource id.
    /// </summary>
    [HtmlTargetElement("kendo-multiselect")]
    [HtmlTargetElement("multiselect-editor", ParentTag = "form-item")]
    [HtmlTargetElement("multiselect-editor", ParentTag = "property-grid-item")]
    public class MultiSelectTagHelper : DropDownBaseTagHelper, IKendoFormEditor
    {
        public MultiSelectTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Child settings such as this one are not bound from attributes. One that stays null, or
        /// serializes to an empty dictionary, adds no key.
        /// </summary>
        [HtmlAttributeNotBound]
        public MultiSelectLabelSettingsTagHelper Label { get; set; }

        [HtmlAttributeNotBound]
        public MultiSelectPrefixOptionsSettingsTagHelper PrefixOptions { get; set; }

        [HtmlAttributeNotBound]
        public MultiSelectSuffixOptionsSettingsTagHelper SuffixOptions { get; set; }

        /// <summary>
        /// Bound from the lowercase datatextfield attribute, as datavaluefield is below, and sent
        /// under camelCase keys.
        /// </summary>
        [HtmlAttributeName("datatextfield")]
        public string DataTextField { get; set; }

        [HtmlAttributeName("datavaluefield")]
        public string DataValueField { get; set; }

        public string Filter { get; set; }

        public double? Height { get; set; }

        public bool? Enable { get; set; }

        public bool? AutoBind { get; set; }

        public double? Delay { get; set; }

        public double? MinLength { get; set; }

        public bool? ValuePrimitive { get; set; }

        /// <summary>
        /// An array because several items can be selected. It is only null-checked, so an empty
        /// array still sets "value".
        /// </summary>
        public string[] Value { get; set; }

        public string Placeholder { get; set; }

        /// <summary>
        /// Sent whenever assigned, so a value of 0 still goes out as "maxSelectedItems".
        /// </summary>
        public double? MaxSelectedItems { get; set; }

        public bool? AutoClose { get; set; }

        /// <summary>
        /// The name of this property hides the Razor TagMode enum inside the class, which is why
        /// WriteHtml spells that enum out in full.
        /// </summary>
        public MultiSelectTagMode? TagMode { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public string OnChange { get; set; }

        public string OnClose { get; set; }

        public string OnDataBound { get; set; }

        public string OnFiltering { get; set; }

        public string OnOpen { get; set; }

        public string OnSelect { get; set; }

        public string OnDeselect { get; set; }

        public AdaptiveMode? AdaptiveMode { get; set; }

        public string AdaptiveTitle { get; set; }

        public string AdaptiveSubtitle { get; set; }

        public bool? IgnoreCase { get; set; }

        public bool? EnforceMinLength { get; set; }

        public bool? HighlightFirst { get; set; }

        public string InputMode { get; set; }

        public bool? ClearButton { get; set; }

        public bool? DownArrow { get; set; }

        /// <summary>
        /// Set by MultiSelectMessagesSettingsTagHelper.AddSelfToParent, which finds this instance
        /// in context.Items under its type.
        /// </summary>
        [HtmlAttributeNotBound]
        public MultiSelectMessagesSettingsTagHelper Messages { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();

            // Inside a form item the options go to the item and this element renders nothing.
            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            // The base pipeline runs whether or not the options went to a container, after
            // IsSettingsContainer has been set.
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Set once the options went to an enclosing form item.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        /// <summary>
        /// Hands the options to the nearest editor container (a form item); false when there is none.
        /// </summary>
        public bool TryAddAsEditor(TagHelperContext context)
        {
            // The first value implementing IEditorContainer, taken in reverse enumeration order of
            // Items, receives the options; later entries are not checked.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    // If Serialize() returns another type, the as cast leaves EditorOptions null.
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    // The same widget name that GetInitializationScript passes to Initializer.
                    editorContainer.Editor = "MultiSelect";
                    return true;
                }
            }

            return false;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var htmlAttributes = new Dictionary<string, object>();
            // The multiple attribute lets the select element hold several values, matching the
            // array-typed Value.
            htmlAttributes["multiple"] = "multiple";

            var tag = Generator.GenerateTag("select", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "select";
            // The select keeps both start and end tags, and unlike the combobox input its content
            // is not cleared here.
            output.TagMode = Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag;
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "MultiSelect", Serialize());
        }

        /// <summary>
        /// Each handler is added only when HasValue() accepts it. For example,
        /// on-deselect="onDeselect" gives events["deselect"]; with none set, the result is an empty
        /// dictionary.
        /// </summary>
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

            if (OnDeselect.HasValue())
            {
                events["deselect"] = CreateHandler(OnDeselect);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Options are written by index over the base dictionary, so a matching key from the
            // base is replaced.
            var settings = base.SerializeSettings();

            if (Label != null)
            {
                var label = Label.Serialize();
                if (label.Any())
                {
                    settings["label"] = label;
                }
            }

            if (PrefixOptions != null)
            {
                var prefixOptions = PrefixOptions.Serialize();
                if (prefixOptions.Any())
                {
                    settings["prefixOptions"] = prefixOptions;
                }
            }

            if (SuffixOptions != null)
            {
                var suffixOptions = SuffixOptions.Serialize();
                if (suffixOptions.Any())
                {
                    settings["suffixOptions"] = suffixOptions;
                }
            }

            if (DataTextField.HasValue())
            {
                settings["dataTextField"] = DataTextField;
            }

            if (DataValueField.HasValue())
            {
                settings["dataValueField"] = DataValueField;
            }

            if (Filter.HasValue())
            {
                settings["filter"] = Filter;
            }

            if (Height.HasValue)
            {
                settings["height"] = Height;
            }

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

            if (ValuePrimitive.HasValue)
            {
                settings["valuePrimitive"] = ValuePrimitive;
            }

            // Unlike the string options, this array is null-checked rather than tested with
            // HasValue().
            if (Value != null)
            {
                settings["value"] = Value;
            }

            if (Placeholder.HasValue())
            {
                settings["placeholder"] = Placeholder;
            }

            if (MaxSelectedItems.HasValue)
            {
                settings["maxSelectedItems"] = MaxSelectedItems;
            }

            if (AutoClose.HasValue)
            {
                settings["autoClose"] = AutoClose;
            }

            if (TagMode.HasValue)
            {
                // Serialized through the MultiSelectTagMode extension, not stored as the enum
                // value.
                settings["tagMode"] = TagMode.Value.Serialize();
            }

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

            if (EnforceMinLength.HasValue)
            {
                settings["enforceMinLength"] = EnforceMinLength;
            }

            if (HighlightFirst.HasValue)
            {
                settings["highlightFirst"] = HighlightFirst;
            }

            if (InputMode.HasValue())
            {
                settings["inputMode"] = InputMode;
            }

            if (ClearButton.HasValue)
            {
                settings["clearButton"] = ClearButton;
            }

            if (DownArrow.HasValue)
            {
                settings["downArrow"] = DownArrow;
            }

            // Filled by the messages child tag. An instance whose texts are all missing serializes
            // to no entries and adds nothing.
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
