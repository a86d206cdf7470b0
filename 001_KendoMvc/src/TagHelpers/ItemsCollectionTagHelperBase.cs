using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The base of the tag helpers of widgets whose items expand and collapse: it takes the
    /// settings of a nested items animation tag and serializes them.
    /// </summary>
    public abstract class ItemsCollectionTagHelperBase : TagHelperBase
    {
        protected ItemsCollectionTagHelperBase(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Set by the nested animation tag.
        /// </summary>
        [HtmlAttributeNotBound]
        public ItemsAnimationSettingsTagHelper Animation { get; set; }

        /// <summary>
        /// Adds "animation": false when the animation is switched off, else its collapse and
        /// expand settings when it has any.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Animation != null)
            {
                if (Animation.Enabled == false)
                {
                    settings["animation"] = false;
                }
                else
                {
                    var animation = Animation.Serialize();

                    if (animation.Any())
                    {
                        settings["animation"] = animation;
                    }
                }
            }

            return settings;
        }
    }
}
