namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using System.IO;

    /// <summary>
    /// Represents the Kendo UI ColorGradient widget.
    /// </summary>
    public class ColorGradient : WidgetBase, IFormEditor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorGradient" /> class.
        /// </summary>
        /// <param name="viewContext">The view context.</param>
        /// <param name="initializer">The <see cref="IJavaScriptInitializer" /> implementation that should be used.</param>
        /// <param name="urlGenerator">The url generator.</param>
        public ColorGradient(
            ViewContext viewContext,
            IJavaScriptInitializer initializer,
            IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            this.UrlGenerator = urlGenerator;
            ContrastTool = new ColorGradientContrastToolSettings();
            Messages = new ColorGradientMessagesSettings();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the editor is rendered with an opacity slider.
        /// Enabling transparency may affect the format of the selected color.
        /// </summary>
        public bool? Opacity { get; set; }

        /// <summary>
        /// Gets or sets the configuration of the contrast tool.
        /// Pass <c>{ enabled: true }</c> to enable the tool with default settings,
        /// or provide further options to customize its behavior.
        /// </summary>
        public ColorGradientContrastToolSettings ContrastTool { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a predefined input area is rendered for the text inputs.
        /// </summary>
        public bool? Input { get; set; }

        /// <summary>
        /// Gets or sets the color which initially should be selected.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the configuration that defines all the messages for texts and labels.
        /// </summary>
        public ColorGradientMessagesSettings Messages { get; set; }

        /// <summary>
        /// Gets or sets the default format in which the value is displayed in the hex input of the editor.
        /// </summary>
        public ColorGradientFormat? Format { get; set; }

        /// <summary>
        /// Gets or sets the size of the editor.
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Gets or sets the format in which the value is displayed in the hex input of the editor. Possible values are <c>rgb</c> and <c>hex</c>.
        /// </summary>
        public IEnumerable<string> Formats { get; set; }

        /// <summary>
        /// Serializes the settings of this instance into <see cref="IDictionary<string, object>" />.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of the event handlers so they go out in the same options object.
            // An option written below replaces an event entry that has the same key.
            var settings = new Dictionary<string, object>(Events);

            if (Opacity != null)
            {
                settings["opacity"] = Opacity;
            }

            // The object form carries only backgroundColor. When that is unset but the tool is
            // enabled, a bare true is sent instead. When neither holds, the contrastTool key is
            // left out.
            var contrastTool = ContrastTool.ToJson();
            if (contrastTool.Any())
            {
                settings["contrastTool"] = contrastTool;
            }
            else if (ContrastTool.Enabled)
            {
                settings["contrastTool"] = ContrastTool.Enabled;
            }

            if (Input != null)
            {
                settings["input"] = Input;
            }

            if (Value.HasValue())
            {
                settings["value"] = Value;
            }

            // Only messages that were set appear here, and the key is left out when none were, so
            // no empty messages object is sent.
            var messages = Messages.ToJson();
            if (messages.Any())
            {
                settings["messages"] = messages;
            }

            // Uses the nullable overload below, which turns the format into its lowercase option
            // string.
            if (Format.HasValue)
            {
                settings["format"] = Format.Serialize();
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            // Only null leaves the key out. An empty sequence is still sent as an empty list.
            if (Formats != null)
            {
                settings["formats"] = Formats;
            }

            return settings;
        }

        /// <summary>
        /// Writes the initialization script that creates the client-side object
        /// </summary>
        /// <param name="writer">The <see cref="TextWriter" /> writer used to render the script</param>
        public override void WriteInitializationScript(System.IO.TextWriter writer)
        {
            // Serialize() runs at this point, so property changes made after this call do not
            // reach the script.
            writer.Write(Initializer.Initialize(Selector, "ColorGradient", Serialize()));

            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Renders the HTML markup of this instance.
        /// </summary>
        /// <param name="writer">The TextWriter instance that should be used for rendering.</param>
        protected override void WriteHtml(TextWriter writer)
        {
            new ColorGradientHtmlBuilder(this)
                .Build()
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }

    /// <summary>
    /// Maps formats to lowercase option strings. A value with no case here, such as
    /// (ColorGradientFormat)7, falls back to ToString() and yields "7". Null yields null.
    /// </summary>
    internal static class ColorGradientFormatExtensions
    {
        internal static string Serialize(this ColorGradientFormat? value)
        {
            switch (value) {
                case ColorGradientFormat.Hex: return "hex";
                case ColorGradientFormat.Rgb: return "rgb";
            }

            return value?.ToString();
        }

        internal static string Serialize(this ColorGradientFormat value)
        {
            // Delegates to the nullable overload so the name mapping is kept in one place.
            return Serialize((ColorGradientFormat?)value);
        }
    }

    /// <summary>
    /// Represents the contrast tool settings for the ColorGradient widget.
    /// </summary>
    public class ColorGradientContrastToolSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorGradientContrastToolSettings" /> class.
        /// </summary>
        public ColorGradientContrastToolSettings()
        {
            // With Enabled false and no background color, ColorGradient.Serialize leaves
            // contrastTool out entirely.
            Enabled = false;
        }

        /// <summary>
        /// Gets or sets whether the contrast tool is enabled.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the background color used to calculate contrast.
        /// Must be a valid color in hex or rgb format. When set to <c>null</c>,
        /// the background color is read from the computed style of the wrapper element.
        /// </summary>
        public string BackgroundColor { get; set; }

        /// <summary>
        /// Enabled is not written here. ColorGradient.Serialize sends it as a bare true only when
        /// this object comes out empty.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (BackgroundColor.HasValue())
            {
                json["backgroundColor"] = BackgroundColor;
            }
        }
    }

    /// <summary>
    /// Represents the messages settings for the ColorGradient widget.
    /// </summary>
    public class ColorGradientMessagesSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorGradientMessagesSettings" /> class.
        /// </summary>
        public ColorGradientMessagesSettings()
        {
        }

        /// <summary>
        /// Gets or sets the contrast ratio message content.
        /// Available tokens:
        /// - <c>#= contrastRatio #</c>: the contrast ratio of the current color and background color
        /// </summary>
        public string ContrastRatio { get; set; }

        /// <summary>
        /// Gets or sets the message pattern when the contrast ratio is below WCAG 2.0 AA level.
        /// </summary>
        public string Fail { get; set; }

        /// <summary>
        /// Gets or sets the message pattern when the contrast ratio is above WCAG 2.0 AA level.
        /// </summary>
        public string Pass { get; set; }

        /// <summary>
        /// Gets or sets the color format toggle label.
        /// </summary>
        public string ToggleFormat { get; set; }

        /// <summary>
        /// Gets or sets the color format toggle <c>Red</c> label.
        /// </summary>
        public string Red { get; set; }

        /// <summary>
        /// Gets or sets the color format toggle <c>Green</c> label.
        /// </summary>
        public string Green { get; set; }

        /// <summary>
        /// Gets or sets the color format toggle <c>Blue</c> label.
        /// </summary>
        public string Blue { get; set; }

        /// <summary>
        /// Gets or sets the color format toggle <c>Alpha</c> label.
        /// </summary>
        public string Alpha { get; set; }

        /// <summary>
        /// Gets or sets the color format toggle <c>Hex</c> label.
        /// </summary>
        public string Hex { get; set; }

        /// <summary>
        /// Each message is added only when HasValue() holds for it, so unset labels add no key.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (ContrastRatio.HasValue())
            {
                json["contrastRatio"] = ContrastRatio;
            }

            if (Fail.HasValue())
            {
                json["fail"] = Fail;
            }

            if (Pass.HasValue())
            {
                json["pass"] = Pass;
            }

            if (ToggleFormat.HasValue())
            {
                json["toggleFormat"] = ToggleFormat;
            }

            if (Red.HasValue())
            {
                json["red"] = Red;
            }

            if (Green.HasValue())
            {
                json["green"] = Green;
            }

            if (Blue.HasValue())
            {
                json["blue"] = Blue;
            }

            if (Alpha.HasValue())
            {
                json["alpha"] = Alpha;
            }

            if (Hex.HasValue())
            {
                json["hex"] = Hex;
            }
        }
    }
}
