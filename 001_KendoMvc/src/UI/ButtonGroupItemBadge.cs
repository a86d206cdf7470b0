/*
 * Holds the badge options for a button group item and turns the ones that are set into a
 * dictionary of client settings. SerializeSettings adds a key only for options that have a value,
 * so unset options are left out of the output. Enum options are written through their Serialize
 * extension. The icon and the template can each come from more than one source. The template-id
 * form reads ButtonGroup, so that property must be set before serializing.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ButtonGroupItemBadge
    {
        public BadgeAlign? Align { get; set; }

        public BadgeFill? Fill { get; set; }

        public BadgeColor? ThemeColor { get; set; }

        public bool? CutoutBorder { get; set; }

        public bool? Encoded { get; set; }

        public string Icon { get; set; }

        /// <summary>
        /// Created with the badge and never replaced, so callers configure it in place rather than
        /// assigning a new one.
        /// </summary>
        public ButtonGroupItemBadgeIconSettings IconSettings { get; } = new ButtonGroupItemBadgeIconSettings();

        public double? Max { get; set; }

        public BadgePosition? Position { get; set; }

        public Rounded? Rounded { get; set; }

        public BadgeSize? Size { get; set; }

        public string Text { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public bool? Visible { get; set; }

        public bool? Enabled { get; set; }

        public ButtonGroup ButtonGroup { get; set; }

        public virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (CutoutBorder.HasValue)
            {
                settings["cutoutBorder"] = CutoutBorder;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            // A plain Icon string takes precedence over IconSettings. The settings object is
            // written only when its JSON has at least one entry, so an empty icon object is never
            // sent.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings.ToJson().Count > 0)
            {
                settings["icon"] = IconSettings.ToJson();
            }

            if (Max.HasValue)
            {
                settings["max"] = Max;
            }

            if (Position.HasValue)
            {
                settings["position"] = Position.Value.Serialize();
            }

            if (Align.HasValue)
            {
                settings["align"] = Align.Value.Serialize();
            }

            if (Fill.HasValue)
            {
                settings["fill"] = Fill.Value.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Value.Serialize();
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Value.Serialize();
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            // Only the first non-null source is used, in the order TemplateId, then Template, then
            // TemplateHandler. TemplateId becomes a client expression that reads the HTML of the
            // element with that id. For example, "badgeTpl" gives jQuery('#badgeTpl').html().
            // Inside a client template the "#" is escaped, giving jQuery('\#badgeTpl').html().
            if (TemplateId != null)
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = String.Format("jQuery('{0}{1}').html()", this.ButtonGroup.IsInClientTemplate ? @"\#" : "#", TemplateId),
                };
            }
            else if (Template != null)
            {
                settings["template"] = Template;
            }
            else if (TemplateHandler != null)
            {
                // The handler name is passed through as is, so the client receives it as a
                // function reference rather than a template string.
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler,
                };
            }

            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            return settings;
        }
    }
}
