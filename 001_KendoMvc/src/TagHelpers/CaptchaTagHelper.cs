/*
 * Renders a Captcha, either on its own or as the editor of an enclosing form item. ProcessAsync
 * runs the child tags, then looks for an editor container in the context. When one is found, the
 * tag becomes a settings container, its output is suppressed, and its serialized options go to the
 * container. Otherwise WriteHtml copies the tag's attributes onto a Captcha widget, builds its
 * HTML with CaptchaHtmlBuilder, and writes that markup in place of the tag. Both paths read
 * options from the same cached widget.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.SharedSettings.Interfaces;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-captcha&gt; tag, or &lt;captcha-editor&gt; in a form item, which hands its options to the item instead: an input and the
    /// initialization script of the Captcha that Html.Kendo().Captcha() builds with the same settings.
    /// </summary>
    [HtmlTargetElement("kendo-captcha")]
    [HtmlTargetElement("captcha-editor", ParentTag = "form-item")]
    public class CaptchaTagHelper : TagHelperBase, IKendoFormEditor
    {
        /// <summary>
        /// Built lazily by Widget and reused by WriteHtml and SerializeSettings. Properties changed
        /// after the first build are not picked up.
        /// </summary>
        private Captcha widget;

        public CaptchaTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        public string CaptchaImage { get; set; }

        public string CaptchaId { get; set; }

        [HtmlAttributeName("datacaptchafield")]
        public string DataCaptchaField { get; set; }

        [HtmlAttributeName("datacaptchaidfield")]
        public string DataCaptchaIdField { get; set; }

        public bool? AudioButton { get; set; }

        public bool? ResetButton { get; set; }

        public bool? ValidateOnBlur { get; set; }

        public bool? Enabled { get; set; }

        public bool? Readonly { get; set; }

        public bool? VolumeControl { get; set; }

        public string Handler { get; set; }

        public string AudioHandler { get; set; }

        public string ValidationHandler { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public string OnAudioPlay { get; set; }

        public string OnChange { get; set; }

        public string OnReset { get; set; }

        public string OnValidate { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            // Must come after the children have run, so that Serialize sees a complete set of
            // properties. The base processing still runs afterwards, with IsSettingsContainer set.
            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// In a form item, hands the options to it as its editor instead of rendering.
        /// </summary>
        public bool TryAddAsEditor(TagHelperContext context)
        {
            // Scans the context entries from last to first and takes the first one that is an
            // editor container. IsNested is set only on a match. With no container the method
            // returns false and leaves the tag to render normally.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "Captcha";
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The widget with the tag's settings, built once the child tags have run.
        /// </summary>
        private Captcha Widget()
        {
            // The null check makes the build happen once. AddHandler writes into widget.Events, so
            // it must run after widget is assigned; otherwise it would throw a
            // NullReferenceException.
            if (widget == null)
            {
                widget = new Captcha(ViewContext, Initializer, null);
                widget.Name = Name;
                widget.CaptchaImage = CaptchaImage;
                widget.CaptchaId = CaptchaId;
                widget.DataCaptchaField = DataCaptchaField;
                widget.DataCaptchaIdField = DataCaptchaIdField;
                widget.AudioButton = AudioButton;
                widget.ResetButton = ResetButton;
                widget.ValidateOnBlur = ValidateOnBlur;
                widget.Enabled = Enabled;
                widget.Readonly = Readonly;
                widget.VolumeControl = VolumeControl;
                widget.Handler = Handler;
                widget.AudioHandler = AudioHandler;
                widget.ValidationHandler = ValidationHandler;
                widget.Size = Size;
                widget.Rounded = Rounded;
                widget.FillMode = FillMode;
                AddHandler("audioPlay", OnAudioPlay);
                AddHandler("change", OnChange);
                AddHandler("reset", OnReset);
                AddHandler("validate", OnValidate);
            }

            return widget;
        }

        /// <summary>
        /// Adds a client handler only when a handler name is set; an unset name leaves the event
        /// out.
        /// </summary>
        private void AddHandler(string name, string handler)
        {
            if (handler.HasValue())
            {
                widget.Events[name] = CreateHandler(handler);
            }
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The tag's own attributes go on the widget's element, as HtmlAttributes do.
            var component = Widget();
            // Attribute values overwrite widget attributes of the same name, so an attribute such
            // as class on the tag ends up on the widget's element.
            foreach (var attribute in output.Attributes)
            {
                component.HtmlAttributes[attribute.Name] = attribute.Value;
            }

            using var writer = new StringWriter();
            new CaptchaHtmlBuilder(component).Build().WriteTo(writer);

            // Setting TagName to null drops the outer tag, and clearing the attributes keeps them
            // from being written a second time. The built markup becomes the whole output.
            output.TagName = null;
            output.Attributes.Clear();
            output.Content.SetHtmlContent(writer.ToString());
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Captcha", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Copies the widget's entries into a new dictionary, so changes to the returned
            // settings do not reach the dictionary the widget returned.
            return new Dictionary<string, object>(Widget().Serialize());
        }
    }
}
