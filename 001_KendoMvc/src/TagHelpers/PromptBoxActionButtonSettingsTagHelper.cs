/*
 * Builds the configuration of the PromptBox action button from an action-button element and its
 * optional icon and loading-icon children, and exposes it as a dictionary through Serialize. The
 * element stores itself as the enclosing PromptBoxTagHelper's ActionButton. The two child tag
 * helpers store themselves on IconSettings and LoadingIconSettings. Each icon can be given either
 * as a string attribute or as a nested element, and SerializeSettings decides which one is used.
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
    [HtmlTargetElement("action-button", ParentTag = "kendo-promptbox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("promptbox-action-button-icon", "promptbox-action-button-loading-icon")]
    [SuppressTagRendering]
    public partial class PromptBoxActionButtonSettingsTagHelper : TagHelperChildBase
    {
        public PromptBoxActionButtonSettingsTagHelper() : base() {}

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PromptBoxTagHelper);

            // Without a kendo-promptbox parent registered under its type, these settings are not
            // attached anywhere.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as PromptBoxTagHelper);

                parent.ActionButton = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public bool? Enable { get; set; }
        public ButtonFillMode? FillMode { get; set; }
        [HtmlAttributeName("icon")]
         public String Icon { get; set; }
        /// <summary>
        /// Not bound from markup. It is filled only when a nested promptbox-action-button-icon
        /// element calls its own AddSelfToParent.
        /// </summary>
        [HtmlAttributeNotBound]
        public PromptBoxActionButtonIconSettingsTagHelper IconSettings { get; set; }
        [HtmlAttributeName("loading-icon")]
         public String LoadingIcon { get; set; }
        /// <summary>
        /// Likewise set only by a nested promptbox-action-button-loading-icon element, never from
        /// an attribute.
        /// </summary>
        [HtmlAttributeNotBound]
        public PromptBoxActionButtonLoadingIconSettingsTagHelper LoadingIconSettings { get; set; }
        public Rounded? Rounded { get; set; }
        public ComponentSize? Size { get; set; }
        public ThemeColor? ThemeColor { get; set; }
        /// <summary>
        /// Hides the base method through new. Only properties that were set produce keys, so an
        /// element with no attributes serializes to an empty dictionary.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings() {
            var result = new Dictionary<string, object>();

            if (Enable != null) { result["enable"] = Enable; }
            if (FillMode != null) { result["fillMode"] = FillMode.Serialize(); }
            // A non-empty icon attribute wins. For example, icon="send" together with a child
            // element named "arrow" yields icon = "send", and the child is ignored. The child
            // dictionary is used only if it has at least one key.
            if (Icon?.HasValue() == true) { result["icon"] = Icon; }
            else if (IconSettings != null) {
                var settings = IconSettings.Serialize();
                if (settings.Any())
                {
                    result["icon"] = settings;
                }
            }
            // The same precedence applies to the loading icon: the loading-icon attribute first,
            // then a non-empty child dictionary, written under loadingIcon.
            if (LoadingIcon?.HasValue() == true) { result["loadingIcon"] = LoadingIcon; }
            else if (LoadingIconSettings != null) {
                var settings = LoadingIconSettings.Serialize();
                if (settings.Any())
                {
                    result["loadingIcon"] = settings;
                }
            }
            if (Rounded != null) { result["rounded"] = Rounded.Serialize(); }
            if (Size != null) { result["size"] = Size.Serialize(); }
            if (ThemeColor != null) { result["themeColor"] = ThemeColor.Serialize(); }
            return result;
        }
    }
}
