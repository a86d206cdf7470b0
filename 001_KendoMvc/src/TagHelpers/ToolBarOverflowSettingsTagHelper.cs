/*
 * Reads the attributes of a self-closing overflow element inside a toolbar and turns those that
 * were set into a dictionary keyed by client option names. When processed, the helper hands itself
 * to a context item able to hold overflow settings, and Serialize is the call that holder can use
 * to get the options. No markup is rendered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("overflow", ParentTag = "kendo-toolbar", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("overflow", ParentTag = "toolbar", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ToolBarOverflowSettingsTagHelper : TagHelperChildBase
    {
        public ToolBarOverflowSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        public ToolBarOverflowMode? Mode { get; set; }

        public ScrollButtonsType? ScrollButtons { get; set; }

        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }

        public double? ScrollDistance { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Unset properties are left out entirely, so an overflow element with no attributes
            // yields an empty dictionary.
            var result = new Dictionary<string, object>();

            if (Mode != null)
            {
                result["mode"] = ToolBarOverflowModeExtensions.Serialize(Mode);
            }

            if (ScrollButtons != null)
            {
                result["scrollButtons"] = ScrollButtonsTypeExtensions.Serialize(ScrollButtons);
            }

            if (ScrollButtonsPosition != null)
            {
                result["scrollButtonsPosition"] = ScrollButtonsPositionTypeExtensions.Serialize(ScrollButtonsPosition);
            }

            if (ScrollDistance != null)
            {
                // The value is stored as given, so a distance of 50 appears as scrollDistance
                // mapped to 50.
                result["scrollDistance"] = ScrollDistance;
            }


            return result;
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Context items are scanned in reverse of their enumeration order; the first one
            // implementing IOverflowSettingsContainer receives this helper and the loop stops, and
            // if none matches the settings are not attached anywhere.
            foreach (var contextItem in context.Items.Reverse())
            {
                if (!(contextItem.Value is IOverflowSettingsContainer parentContainer)) continue;
                parentContainer.Overflow = this;
                break;
            }
        }
    }
}
