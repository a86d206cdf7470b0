/*
 * Maps an `overflow` tag nested in an image editor toolbar to a set of overflow options. While the
 * tag is processed, it attaches itself to the enclosing toolbar tag helper's `Overflow` property.
 * `SerializeSettings` later turns the non-null options into a camel-cased dictionary. `Serialize`
 * exposes that dictionary publicly.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag is allowed only directly inside `toolbar` and has no end tag, so it carries
    /// attributes only and renders no markup of its own.
    /// </summary>
    [HtmlTargetElement("overflow", ParentTag = "toolbar", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ImageEditorToolbarOverflowSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Finds the toolbar tag helper stored in the shared context under its type. If no such
        /// entry exists, the overflow settings are silently not attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(ImageEditorToolbarSettingsTagHelper);

            if (context.Items.ContainsKey(key))
            {
                ((ImageEditorToolbarSettingsTagHelper)context.Items[key]).Overflow = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public ToolBarOverflowMode? Mode { get; set; }

        public ScrollButtonsType? ScrollButtons { get; set; }

        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }

        public double? ScrollDistance { get; set; }

        /// <summary>
        /// Adds only the options that were set, so unset attributes leave no key and the client
        /// keeps its own default for them.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Mode.HasValue)
            {
                settings["mode"] = Mode.Serialize();
            }

            if (ScrollButtons.HasValue)
            {
                settings["scrollButtons"] = ScrollButtons.Serialize();
            }

            if (ScrollButtonsPosition.HasValue)
            {
                settings["scrollButtonsPosition"] = ScrollButtonsPosition.Serialize();
            }

            if (ScrollDistance.HasValue)
            {
                // The distance is stored as the boxed nullable double, not converted through
                // `Serialize` like the enum options.
                settings["scrollDistance"] = ScrollDistance;
            }


            return settings;
        }

    }
}
