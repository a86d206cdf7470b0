/*
 * Describes a captcha widget for the server side. Serialize turns its set options into the
 * dictionary the client initializer receives, including the image, the id and the three handler
 * strings. WriteHtml hands the markup to CaptchaHtmlBuilder, which is given the whole widget.
 * WriteInitializationScript writes the initializer call first and then the base output. Unset
 * options are skipped one by one, so the client sees only what the page configured.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A captcha: an image to read, its audio, a reset button and the input for the answer; handlers on the server make and check it.
    /// </summary>
    public class Captcha : WidgetBase, IFormEditor
    {
        public Captcha(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string CaptchaImage { get; set; }

        public string CaptchaId { get; set; }

        public string DataCaptchaField { get; set; }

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

        public override IDictionary<string, object> Serialize()
        {
            // Event handlers come first; an option written below with the same key replaces the
            // event entry.
            var json = new Dictionary<string, object>(Events);

            // Strings are written only when HasValue accepts them, so an unset string never
            // reaches the client as null.
            if (CaptchaImage.HasValue())
            {
                json["captchaImage"] = CaptchaImage;
            }

            if (CaptchaId.HasValue())
            {
                json["captchaId"] = CaptchaId;
            }

            if (DataCaptchaField.HasValue())
            {
                json["dataCaptchaField"] = DataCaptchaField;
            }

            if (DataCaptchaIdField.HasValue())
            {
                json["dataCaptchaIdField"] = DataCaptchaIdField;
            }

            if (AudioButton.HasValue)
            {
                // Each bool? is sent as its bool when set, so false is written and only null is
                // left out.
                json["audioButton"] = AudioButton;
            }

            if (ResetButton.HasValue)
            {
                json["resetButton"] = ResetButton;
            }

            if (ValidateOnBlur.HasValue)
            {
                json["validateOnBlur"] = ValidateOnBlur;
            }

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
            }

            if (VolumeControl.HasValue)
            {
                json["volumeControl"] = VolumeControl;
            }

            // The three handler strings are copied as given, with no URL building here.
            if (Handler.HasValue())
            {
                json["handler"] = Handler;
            }

            if (AudioHandler.HasValue())
            {
                json["audioHandler"] = AudioHandler;
            }

            if (ValidationHandler.HasValue())
            {
                json["validationHandler"] = ValidationHandler;
            }

            if (Size.HasValue)
            {
                // Size, Rounded and FillMode each go through their own Serialize extension to
                // produce the text value.
                json["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Value.Serialize();
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The name "Captcha" picks the client widget that these options initialize.
            writer.Write(Initializer.Initialize(Selector, "Captcha", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder receives this widget, so its markup can read the same properties that
            // Serialize writes.
            new CaptchaHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
