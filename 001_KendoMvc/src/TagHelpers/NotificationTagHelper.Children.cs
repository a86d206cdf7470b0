/*
 * Adds the notification's child-tag settings for popup animation, position and templates, and in
 * SerializeChildren copies each one that is present and non-empty into the settings dictionary
 * passed in.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The child tags of kendo-notification: popup animation, position and templates.
    /// </summary>
    public partial class NotificationTagHelper
    {
        [HtmlAttributeNotBound]
        public NotificationPopupAnimationSettingsTagHelper Animation { get; set; }

        [HtmlAttributeNotBound]
        public NotificationPositionSettingsTagHelper Position { get; set; }

        [HtmlAttributeNotBound]
        public NotificationTemplatesTagHelper Templates { get; set; }

        /// <summary>
        /// Fills the dictionary it is given in place and returns nothing; position and templates
        /// are added only when they carry entries.
        /// </summary>
        partial void SerializeChildren(Dictionary<string, object> settings)
        {
            if (Animation != null)
            {
                // An animation tag with enabled="false" turns animation off; otherwise its open and close settings are sent.
                var animation = Animation.Serialize();
                // Only an explicit false takes this branch, and it wins over any content: a tag
                // with enabled false plus open or close settings still sends false.
                if (Animation.Enabled == false)
                {
                    settings["animation"] = false;
                }
                else if (animation.Any())
                {
                    settings["animation"] = animation;
                }
            }

            if (Position != null)
            {
                var position = Position.Serialize();
                if (position.Any())
                {
                    settings["position"] = position;
                }
            }

            if (Templates != null && Templates.Any())
            {
                // ToList builds the template dictionaries right away, one per item, in the
                // collection's enumeration order.
                settings["templates"] = Templates.Select(item => item.Serialize()).ToList();
            }
        }
    }
}
