/*
 * Renders an input and the script that turns it into an OTPInput. Inside a form item or property
 * grid item, it hands the options to that item instead and renders nothing. ProcessAsync awaits
 * the child content so that an otpinput-items tag can set Items before anything is serialized, and
 * then TryAddAsEditor looks for an IEditorContainer in context.Items. SerializeSettings builds the
 * options for both paths, writing only the options that were given. It also chooses between the
 * item groups and the plain ItemsCount.
 */
namespace Kendo.Mvc.TagHelpers
{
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
    /// The &lt;kendo-otpinput&gt; tag: an input and its OTPInput script; &lt;otpinput-items&gt; gives the groups.
    /// </summary>
    [HtmlTargetElement("kendo-otpinput")]
    [HtmlTargetElement("otpinput-editor", ParentTag = "form-item")]
    [HtmlTargetElement("otpinput-editor", ParentTag = "property-grid-item")]
    public class OTPInputTagHelper : TagHelperBase, IKendoFormEditor
    {
        public OTPInputTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// The groups of the input, set by the &lt;otpinput-items&gt; child tag.
        /// </summary>
        [HtmlAttributeNotBound]
        public OTPInputItemsTagHelper Items { get; set; }

        /// <summary>
        /// The number of characters when no &lt;otpinput-items&gt; child gives the groups.
        /// </summary>
        [HtmlAttributeName("items")]
        public double? ItemsCount { get; set; }

        /// <summary>
        /// Value is a string, so leading zeros such as "0042" are kept as typed.
        /// </summary>
        public string Value { get; set; }

        public string Placeholder { get; set; }

        public string Separator { get; set; }

        public bool? Space { get; set; }

        public OTPType? Type { get; set; }

        public string InputMode { get; set; }

        public bool? Enable { get; set; }

        public bool? Readonly { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public string OnChange { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();

            // Inside a form item the options go to the item and this element renders nothing.
            if (TryAddAsEditor(context))
            {
                // Marked before the base call so that call treats this element as a settings
                // holder; SuppressOutput then removes its markup.
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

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
            // The search matches the numeric text box: it runs from the last item backwards and
            // stops at the first IEditorContainer.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    // The container is told that the options belong to an OTPInput.
                    editorContainer.Editor = "OTPInput";
                    return true;
                }
            }

            return false;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var htmlAttributes = new Dictionary<string, object>();
            // Any non-null Value, even an empty string, becomes the value attribute. Unlike the
            // numeric text box, no type attribute is added.
            if (Value != null)
            {
                htmlAttributes["value"] = Value;
            }

            var tag = Generator.GenerateTag("input", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "input";
            output.TagMode = TagMode.SelfClosing;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "OTPInput", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                // Change is the only event here; without OnChange the events dictionary stays
                // empty.
                events["change"] = CreateHandler(OnChange);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Here Value must pass HasValue(), while WriteHtml only needs it to be non-null.
            if (Value.HasValue())
            {
                settings["value"] = Value;
            }

            if (Placeholder.HasValue())
            {
                settings["placeholder"] = Placeholder;
            }

            if (Separator.HasValue())
            {
                settings["separator"] = Separator;
            }

            if (Space.HasValue)
            {
                settings["space"] = Space;
            }

            if (Type.HasValue)
            {
                // The OTPType enum is written through its Serialize extension, as are Size,
                // Rounded and FillMode below.
                settings["type"] = Type.Value.Serialize();
            }

            if (InputMode.HasValue())
            {
                settings["inputMode"] = InputMode;
            }

            if (Enable.HasValue)
            {
                // False is written as well; only null leaves the key out.
                settings["enable"] = Enable;
            }

            if (Readonly.HasValue)
            {
                settings["readonly"] = Readonly;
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
            // The groups of the child tag win over a plain count.
            if (Items != null && Items.Items.Any())
            {
                // Select is lazy, so each item's Serialize runs only when this sequence is
                // enumerated, not at this line.
                settings["items"] = Items.Items.Select(item => item.Serialize());
            }
            else if (ItemsCount.HasValue)
            {
                // An otpinput-items tag with no items falls through to this branch, so items="6"
                // still gives a plain count of 6.
                settings["items"] = ItemsCount;
            }

            return settings;
        }
    }
}
