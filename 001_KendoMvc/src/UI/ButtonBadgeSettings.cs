using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the settings of ButtonGroupItemBadge
    /// </summary>
    public class ButtonBadgeSettings
    {
        /// <summary>
        /// Specifies where the badges will be aligned on the y-axis in relation to the button
        /// </summary>
        public BadgeAlign? Align { get; set; }

        /// <summary>
        /// Specifies the style that would be applied to the badge
        /// </summary>
        public BadgeFill? Fill { get; set; }

        /// <summary>
        /// Specifies the theme color of the badge.
        /// </summary>
        public BadgeColor? ThemeColor { get; set; }

        /// <summary>
        /// Specifies whether the border around the badge will always match the background of the button
        /// </summary>
        public bool? CutoutBorder { get; set; }

        /// <summary>
        /// If set to false, and encoding is enabled for the page, the text of the badge will not be HTML-encoded.
        /// </summary>
        public bool? Encoded { get; set; }

        /// <summary>
        /// Store the icon class for the badge's icon.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// The name and variant of the badge's icon; used when no Icon class is set.
        /// </summary>
        public ButtonBadgeIconSettings IconSettings { get; } = new ButtonBadgeIconSettings();

        /// <summary>
        /// Specifies the maximum badge value.
        /// </summary>
        public double? Max { get; set; }

        /// <summary>
        /// Specifies where the badges will be placed
        /// </summary>
        public BadgePosition? Position { get; set; }

        /// <summary>
        /// Specifies the radius of the badge.
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// Specifies the size of the badge
        /// </summary>
        public BadgeSize? Size { get; set; }

        /// <summary>
        /// Store the text for the badge's text span.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Specifies the Template as string.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Represents the Id of the HTML element, containing the template.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Component handler responsible for preparing data and rendering the Template for each ButtonGroupItemBadge.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Specifies whether the badge is initially rendered on the page
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Specifies whether the badge is initially interactive
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Converts the object to valid JSON badge string
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> SerializeSettings()
        {
            // Starts empty and only set options are added. An empty result tells the caller there
            // is nothing to send.
            var settings = new Dictionary<string, object>(); 

            if (CutoutBorder.HasValue)
            {
                settings["cutoutBorder"] = CutoutBorder;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }


            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings.ToJson().Count > 0)
            {
                settings["icon"] = IconSettings.ToJson();
            }

            // Max is sent as the number given. No range is applied here.
            if (Max.HasValue)
            {
                settings["max"] = Max;
            }

            if (Position.HasValue)
            {
                // Enum options are written through their Serialize extensions to get the
                // client-side names.
                settings["position"] = Position.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Value.Serialize();
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            if (Align.HasValue)
            {
                settings["align"] = Align.Value.Serialize();
            }

            if (Fill.HasValue)
            {
                settings["fill"] = Fill.Value.Serialize();
            }


            // Only one template source is used, checked in this order: TemplateId, then Template,
            // then TemplateHandler.
            if (TemplateId != null)
            {
                // TemplateId becomes a client expression that reads the element's markup, e.g.
                // "badgeTpl" gives jQuery('#badgeTpl').html().
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = "jQuery('{0}{1}').html()".FormatInvariant("#", TemplateId)
                };
            } 
            else if (Template != null)
            {
                settings["template"] = Template;
            } 
            else if (TemplateHandler != null)
            {
                // Wrapped as a handler descriptor, unlike Template, which is passed as a plain
                // string.
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }

            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Value.Serialize();
            }

            // Enabled is left to the caller. This method never writes it.
            return settings;
        }
    }
}
