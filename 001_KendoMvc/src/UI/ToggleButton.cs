namespace Kendo.Mvc.UI
{
    using Infrastructure;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the value of the Badge in ToggleButton.
    /// </summary>
    public class ToggleButtonBadgeSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToggleButtonBadgeSettings"/> class.
        /// </summary>
        public ToggleButtonBadgeSettings()
        { }

        /// <summary>
        /// Specifies the size of the Badge. The predefined sizes are "small", "medium", and "large".
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Specifies the alignment of the Badge. The predefined values are "start", "end", "center" and "custom".
        /// </summary>
        public BadgeAlign? Align { get; set; }

        /// <summary>
        /// Specifies the position of the Badge. The predefined values are "before" and "after".
        /// </summary>
        public BadgePosition? Position { get; set; }

        /// <summary>
        /// Specifies the rounded borders of the Badge. The predefined values are "small", "medium", "large", "full" and "none".
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// Specifies the theme color of the Badge. The predefined values are "primary", "secondary", "tertiary", "info", "success", "warning", "error", "dark", "light" and "inherit".
        /// </summary>
        public BadgeColor? ThemeColor { get; set; }

        /// <summary>
        /// Specifies the fill option of the Badge. The predefined values are "solid", "outline" and "none".
        /// </summary>
        public BadgeFill? Fill { get; set; }

        /// <summary>
        /// Specifies the text of the Badge.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Specifies if the Badge should be visible.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Specifies if the Badge should have a border around it.
        /// </summary>
        public bool? CutoutBorder { get; set; }

        /// <summary>
        /// Specifies if the content of the Badge will be encoded.
        /// </summary>
        public bool? Encoded { get; set; }

        /// <summary>
        /// Serializes the current instance.
        /// </summary>
        /// <param name="json">A JSON object that represents the current instance.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Each option is written only when it was set, so an unset option never appears as a
            // key in the badge object.
            if (Size != null)
            {
                json["size"] = Size.Serialize();
            }

            if (Align != null)
            {
                json["align"] = Align.Serialize();
            }

            if (Position != null)
            {
                json["position"] = Position.Serialize();
            }

            if (Rounded != null)
            {
                json["rounded"] = Rounded.Serialize();
            }

            if (ThemeColor != null)
            {
                json["themeColor"] = ThemeColor.Serialize();
            }

            if (Fill != null)
            {
                json["fill"] = Fill.Serialize();
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            // Only null is skipped, so an explicit false is still written as "visible": false. The
            // same holds for CutoutBorder and Encoded.
            if (Visible != null)
            {
                json["visible"] = Visible;
            }

            if (CutoutBorder != null)
            {
                json["cutoutBorder"] = CutoutBorder;
            }

            if (Encoded != null)
            {
                json["encoded"] = Encoded;
            }
        }
    }

    /// <summary>
    /// Represents the Kendo UI ToggleButton.
    /// </summary>
    public class ToggleButton : WidgetBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToggleButton" /> class.
        /// </summary>
        /// <param name="viewContext">The view context.</param>
        /// <param name="initializer">The JavaScript initializer.</param>
        /// <param name="urlGenerator">The URL generator.</param>
        public ToggleButton(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            // The base constructor receives null for this argument, so this class keeps its own
            // reference to the URL generator.
            UrlGenerator = urlGenerator;
            Badge = new ToggleButtonBadgeSettings();
            Template = new HtmlTemplate();
            Badge = new ToggleButtonBadgeSettings();
            // Tag and Template are not written by Serialize, so they never reach the client
            // settings object.
            Tag = "button";
        }

        internal IUrlGenerator UrlGenerator
        {
            get;
            private set;
        }

        /// <summary>
        /// Specifies the group name of the ToggleButton. The ToggleButtons which share the same group name are mutually exclusive.
        /// </summary>
        public string Group
        {
            get;
            set;
        }

        /// <summary>
        /// Determines if the ToggleButton should be selected.
        /// </summary>
        public bool? Selected { get; set; }

        /// <summary>
        /// Show badge configuration options which will be shown next to or instead of the ToggleButton content.
        /// </summary>
        public ToggleButtonBadgeSettings Badge
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the size of the ToggleButton. The predefined sizes are "small", "medium" and "large".
        /// </summary>
        public ButtonSize? Size { get; set; }

        /// <summary>
        /// Specifies the rounded option of the ToggleButton. The predefined sizes are "small", "medium", "large", "full" and "none".
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// Specifies the fill mode option of the ToggleButton. The predefined values are "flat", "solid", "outline", "link".
        /// </summary>
        public FillMode? FillMode { get; set; }

        /// <summary>
        /// Specifies the theme color of the ToggleButton. The predefined values are "base", "primary", "secondary", "tertiary", "info", "success", "warning", "error", "dark", "light" and "inverse".
        /// </summary>
        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Specifies the named SVG icon which is shown in the ToggleButton.
        /// </summary>
        /// <remarks>
        /// Example: 
        /// In ".NET" 
        /// settings.Icon = "home"
        /// In JavaScript 
        /// kendo.toggleButton.icon = "home"
        /// </remarks>
        public string Icon
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the named SVG icon which is shown at the end of the ToggleButton text.
        /// </summary>
        /// <remarks>
        /// Example: 
        /// In ".NET" 
        /// settings.EndIcon = "home"
        /// In JavaScript 
        /// kendo.toggleButton.endIcon = "home"
        /// </remarks>
        public string EndIcon {
            get;
            set;
        }

        /// <summary>
        /// Specifies the icon CSS class which is shown in the ToggleButton.
        /// </summary>
        /// <remarks>
        /// Example: 
        /// In ".NET" 
        /// settings.IconClass = "home"
        /// In JavaScript 
        /// kendo.toggleButton.iconClass = ["k-icon k-i-home"]
        /// </remarks>
        public string IconClass
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the URL of the image which is shown in the ToggleButton.
        /// </summary>
        /// <remarks>
        /// Example: 
        /// In ".NET" 
        /// settings.ImageUrl = "~/content/flags/13-16x16.png"
        /// </remarks>
        public string ImageUrl
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the CSS class of the sprite image which is shown in the ToggleButton.
        /// </summary>
        /// <remarks>
        /// Example: 
        /// In ".NET" 
        /// settings.SpriteCssClass = "flag flag-de"
        /// In JavaScript 
        /// kendo.toggleButton.spriteCssClass = ["flag flag-de"]
        /// </remarks>
        public string SpriteCssClass
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies if the ToggleButton is interactive. A disabled ToggleButton does not fire the respective events. This configuration is also used to disable keyboard navigation.
        /// </summary>
        public bool? Enable
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the template which defines how ToggleButton will be rendered.
        /// </summary>
        public HtmlTemplate Template
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the HTML tag which will be rendered with the current ToggleButton.
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Writes the initialization script.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void WriteInitializationScript(TextWriter writer)
        {
            // The widget's own initializer is written before anything the base class adds.
            writer.Write(Initializer.Initialize(Selector, "ToggleButton", Serialize()));
            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Gets the serialization data.
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, object> Serialize()
        {
            // The settings start as a copy of the event handlers. Keys added below therefore do
            // not change Events, and an option key with the same name as an event replaces that
            // event in the copy.
            var settings = new Dictionary<string, object>(Events);

            if (Group.HasValue())
            {
                settings["group"] = Group;
            }

            // Only null is skipped, so Selected = false is still sent. The same applies to Enable
            // below.
            if (Selected != null)
            {
                settings["selected"] = Selected;
            }

            // Badge must not be null here, because ToJson is called on it without a check.
            var badgeSettings = Badge.ToJson();
            // The badge key is left out when no badge option produced a key, so an untouched Badge
            // adds nothing to the settings.
            if (badgeSettings.Any())
            {
                settings["badge"] = badgeSettings;
            }

            if (Size != null)
            {
                settings["size"] = Size.Serialize();
            }

            if (Rounded != null)
            {
                settings["rounded"] = Rounded.Serialize();
            }

            if (FillMode != null)
            {
                settings["fillMode"] = FillMode.Serialize();
            }

            if (ThemeColor != null)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            // Icon, EndIcon, IconClass, ImageUrl and SpriteCssClass are each written
            // independently. Setting several of them sends all of them, and this code does not
            // pick one.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (EndIcon.HasValue())
            {
                settings["endIcon"] = EndIcon;
            }

            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }

            if (ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }

            if (SpriteCssClass.HasValue())
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }

            if (Enable != null)
            {
                settings["enable"] = Enable;
            }

            return settings;
        }

        /// <summary>
        /// Writes the inner html.
        /// </summary>
        /// <param name="writer">The writer.</param>
        protected override void WriteHtml(TextWriter writer)
        {                        
            // The markup from the ToggleButton builder is written before the base class output.
            new ToggleButtonHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
