/*
 * Assembles the PromptBox file-select button configuration from a file-select-button element and
 * its optional restrictions and icon children, then returns it as a dictionary through Serialize.
 * The element attaches itself as the enclosing PromptBoxTagHelper's FileSelectButton. The
 * restrictions child fills Restrictions and the icon child fills IconSettings, each through its
 * own AddSelfToParent. SerializeSettings emits only values that were set and merges in the child
 * dictionaries.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("file-select-button", ParentTag = "kendo-promptbox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("restrictions", "icon")]
    [SuppressTagRendering]
    public partial class PromptBoxFileSelectButtonSettingsTagHelper : TagHelperChildBase
    {
        public PromptBoxFileSelectButtonSettingsTagHelper() : base() {}

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PromptBoxTagHelper);

            // If no kendo-promptbox parent is stored under this type, the button settings are left
            // unattached.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as PromptBoxTagHelper);

                parent.FileSelectButton = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public bool? Enabled { get; set; }
        public String Accept { get; set; }
        public bool? Enable { get; set; }
        public bool? Multiple { get; set; }
        [HtmlAttributeNotBound]
        public PromptBoxFileSelectButtonRestrictionsSettingsTagHelper Restrictions { get; set; }
        public ButtonFillMode? FillMode { get; set; }
        [HtmlAttributeName("icon")]
         public String Icon { get; set; }
        /// <summary>
        /// Filled only by a nested icon element, never from an attribute, which keeps it separate
        /// from the string Icon bound to the icon attribute.
        /// </summary>
        [HtmlAttributeNotBound]
        public PromptBoxFileSelectButtonIconSettingsTagHelper IconSettings { get; set; }
        public Rounded? Rounded { get; set; }
        public ComponentSize? Size { get; set; }
        public ThemeColor? ThemeColor { get; set; }
        /// <summary>
        /// Hides the base method through new. A button with no attributes and no children yields an
        /// empty dictionary.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings() {
            var result = new Dictionary<string, object>();

            if (Accept?.HasValue() == true) { result["accept"] = Accept; }
            if (Enable != null) { result["enable"] = Enable; }
            if (Multiple != null) { result["multiple"] = Multiple; }
            // The restrictions dictionary is added only when it has keys. For example, a
            // restrictions element with an empty extensions array and no size produces nothing
            // here.
            if (Restrictions != null) {
                var settings = Restrictions.Serialize();
                if (settings.Any())
                {
                    result["restrictions"] = settings;
                }
            }
            if (FillMode != null) { result["fillMode"] = FillMode.Serialize(); }
            // A non-empty icon attribute takes precedence over an icon child element. For example,
            // icon="paperclip" plus a child named "file" gives icon = "paperclip". The child is
            // used only when the attribute is null or fails HasValue and the child's dictionary is
            // not empty.
            if (Icon?.HasValue() == true) { result["icon"] = Icon; }
            else if (IconSettings != null) {
                var settings = IconSettings.Serialize();
                if (settings.Any())
                {
                    result["icon"] = settings;
                }
            }
            if (Rounded != null) { result["rounded"] = Rounded.Serialize(); }
            if (Size != null) { result["size"] = Size.Serialize(); }
            if (ThemeColor != null) { result["themeColor"] = ThemeColor.Serialize(); }
            return result;
        }
    }
}
