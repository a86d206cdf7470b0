/*
 * Configures the chat's file attachment button and writes its options for the client. The
 * constructor creates the nested icon and restriction settings, which Serialize turns into
 * sub-dictionaries through ToJson. A plain Icon string takes precedence over IconSettings. Nested
 * objects that produce no entries are dropped, so the output carries only what was set.
 */
namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;
    using System.Linq;

    public class ChatFileAttachmentSettings : JsonObject
    {
        public ChatFileAttachmentSettings()
        {
            this.Enabled = true;
            this.IconSettings = new ChatFileAttachmentIconSettings();
            this.Restrictions = new ChatFileAttachmentRestrictionsSettings();
        }

        public bool Enabled { get; set; }

        public ChatFileAttachmentIconSettings IconSettings { get; set; }

        public string Icon { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public Rounded? Rounded { get; set; }

        public ComponentSize? Size { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public bool? Multiple { get; set; }

        public string Accept { get; set; }

        public ChatFileAttachmentRestrictionsSettings Restrictions { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // With Icon null, the icon falls back to the IconSettings dictionary, and it is added
            // only if that dictionary has entries.
            if (this.Icon?.HasValue() == true)
            {
                json["icon"] = this.Icon;
            }
            else
            {
                // IconSettings must not be null whenever Icon has no value, because ToJson is
                // called on it here.
                IDictionary<string, object> iconSettingsJson = this.IconSettings.ToJson();

                if (iconSettingsJson.Any())
                {
                    json["icon"] = iconSettingsJson;
                }
            }

            if (this.FillMode != null)
            {
                json["fillMode"] = this.FillMode?.Serialize();
            }

            if (this.Rounded != null)
            {
                json["rounded"] = this.Rounded?.Serialize();
            }

            if (this.Size != null)
            {
                json["size"] = this.Size?.Serialize();
            }

            if (this.ThemeColor != null)
            {
                json["themeColor"] = this.ThemeColor?.Serialize();
            }

            // Multiple is written only when it is explicitly true or false, so a null value adds
            // no key.
            if (this.Multiple.HasValue)
            {
                json["multiple"] = this.Multiple;
            }

            if (this.Accept.HasValue())
            {
                json["accept"] = this.Accept;
            }

            // Restrictions is always serialized, so it must not be null. The "restrictions" key
            // appears only if at least one limit produced an entry.
            IDictionary<string, object> restrictionsJson = this.Restrictions.ToJson();

            if (restrictionsJson.Any())
            {
                json["restrictions"] = restrictionsJson;
            }
        }
    }
}
