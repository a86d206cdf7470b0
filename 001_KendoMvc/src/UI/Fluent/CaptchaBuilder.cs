/*
 * Configures a Captcha widget through chained calls. Each call writes one property of the widget
 * held by WidgetBuilderBase and returns the builder. Most methods are plain setters. Events hands
 * Component.Events to a CaptchaEventBuilder, whose callback runs at once.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the Captcha widget.
    /// </summary>
    public class CaptchaBuilder : WidgetBuilderBase<Captcha, CaptchaBuilder>
    {
        public CaptchaBuilder(Captcha component) : base(component)
        {
        }

        /// <summary>
        /// CaptchaImage and CaptchaId are independent strings, and setting one does not fill in the
        /// other.
        /// </summary>
        public CaptchaBuilder CaptchaImage(string value)
        {
            Component.CaptchaImage = value;
            return this;
        }

        public CaptchaBuilder CaptchaId(string value)
        {
            Component.CaptchaId = value;
            return this;
        }

        /// <summary>
        /// DataCaptchaField and DataCaptchaIdField are stored as plain strings. Nothing here checks
        /// them against each other or against CaptchaImage and CaptchaId.
        /// </summary>
        public CaptchaBuilder DataCaptchaField(string value)
        {
            Component.DataCaptchaField = value;
            return this;
        }

        public CaptchaBuilder DataCaptchaIdField(string value)
        {
            Component.DataCaptchaIdField = value;
            return this;
        }

        public CaptchaBuilder AudioButton(bool value)
        {
            Component.AudioButton = value;
            return this;
        }

        public CaptchaBuilder ResetButton(bool value)
        {
            Component.ResetButton = value;
            return this;
        }

        public CaptchaBuilder ValidateOnBlur(bool value)
        {
            Component.ValidateOnBlur = value;
            return this;
        }

        /// <summary>
        /// Enabled and Readonly are separate flags, and the builder accepts any combination of the
        /// two.
        /// </summary>
        public CaptchaBuilder Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        public CaptchaBuilder Readonly(bool value)
        {
            Component.Readonly = value;
            return this;
        }

        public CaptchaBuilder VolumeControl(bool value)
        {
            Component.VolumeControl = value;
            return this;
        }

        /// <summary>
        /// Handler, AudioHandler and ValidationHandler are stored as separate strings, and setting
        /// one leaves the other two unchanged.
        /// </summary>
        public CaptchaBuilder Handler(string value)
        {
            Component.Handler = value;
            return this;
        }

        public CaptchaBuilder AudioHandler(string value)
        {
            Component.AudioHandler = value;
            return this;
        }

        public CaptchaBuilder ValidationHandler(string value)
        {
            Component.ValidationHandler = value;
            return this;
        }

        public CaptchaBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public CaptchaBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        /// <summary>
        /// Takes FillMode, not the ButtonFillMode that the button builders use.
        /// </summary>
        public CaptchaBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public CaptchaBuilder Events(Action<CaptchaEventBuilder> configurator)
        {
            configurator(new CaptchaEventBuilder(Component.Events));
            return this;
        }
    }
}
