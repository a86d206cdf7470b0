/*
 * Renders a Switch as a checkbox input with its initialization script or, inside a form item,
 * hands its options to that item as its editor instead. ProcessAsync first executes the messages
 * child, so Messages is set. TryAddAsEditor then looks for an IEditorContainer in context.Items.
 * When one is found, the serialized options go to it, the tag is marked as a settings container,
 * and its output is suppressed before the base processing runs. WriteHtml writes the input and
 * GetInitializationScript writes the script, both from the same properties.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using System.Linq;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.SharedSettings.Interfaces;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the Switch: renders the checkbox the Switch is built on and its
    /// initialization script, with the same settings as Html.Kendo().Switch().
    /// </summary>
    [HtmlTargetElement("kendo-switch")]
    [HtmlTargetElement("switch-editor", ParentTag = "form-item")]
    [RestrictChildren("messages")]
    public class SwitchTagHelper : TagHelperBase, IKendoFormEditor
    {
        public SwitchTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Set by the messages child tag.
        /// </summary>
        [HtmlAttributeNotBound]
        public SwitchMessagesSettingsTagHelper Messages { get; set; }

        public bool? Checked { get; set; }

        public bool? Enabled { get; set; }

        public bool? Readonly { get; set; }

        public double? Width { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? TrackRounded { get; set; }

        public Rounded? ThumbRounded { get; set; }

        /// <summary>
        /// The JavaScript function called when the Switch is checked or unchecked.
        /// </summary>
        public string OnChange { get; set; }

        public string OnKendoKeydown { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The messages child hands itself over before the settings are serialized.
            await output.GetChildContentAsync();

            // This must follow the child content step, because TryAddAsEditor serializes the
            // options and would otherwise miss the messages.
            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Set once the Switch has been handed to an editor container.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        /// <summary>
        /// In a form item, hands the options to it as its editor instead of rendering.
        /// </summary>
        public bool TryAddAsEditor(TagHelperContext context)
        {
            // Items are walked in reverse of their enumeration order, and the first
            // IEditorContainer found receives the options. If none is present, the method returns
            // false and nothing changes.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "Switch";
                    return true;
                }
            }

            return false;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The input posts the value true when checked; by HTML rules an unchecked checkbox
            // sends nothing.
            var htmlAttributes = new Dictionary<string, object>
            {
                ["type"] = "checkbox",
                ["value"] = "true"
            };

            // Only an explicit true adds the checked attribute, so null and false both render
            // unchecked. SerializeSettings still writes checked: false for the client when it is
            // set.
            if (Checked == true)
            {
                htmlAttributes["checked"] = "checked";
            }

            var tag = Generator.GenerateTag("input", ViewContext, Id, Name, htmlAttributes);

            output.TagName = "input";
            output.TagMode = TagMode.SelfClosing;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Switch", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Handlers are registered only when given. OnChange maps to the client change event
            // and OnKendoKeydown to kendoKeydown.
            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnKendoKeydown.HasValue())
            {
                events["kendoKeydown"] = CreateHandler(OnKendoKeydown);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Messages are written only when the child serializes to at least one entry, so an
            // empty messages tag adds nothing.
            if (Messages != null)
            {
                var messages = Messages.Serialize();

                if (messages.Count > 0)
                {
                    settings["messages"] = messages;
                }
            }

            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            if (Readonly.HasValue)
            {
                settings["readonly"] = Readonly;
            }

            if (Checked.HasValue)
            {
                settings["checked"] = Checked;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            // The enum options are written in their serialized form rather than as the enum values
            // themselves.
            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            if (TrackRounded.HasValue)
            {
                settings["trackRounded"] = TrackRounded.Value.Serialize();
            }

            if (ThumbRounded.HasValue)
            {
                settings["thumbRounded"] = ThumbRounded.Value.Serialize();
            }

            return settings;
        }
    }
}
